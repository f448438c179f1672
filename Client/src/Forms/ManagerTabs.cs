using System.Windows.Forms;
using Client.Helpers;
using Client.Panels;
using BridaLio.Models;
using BridaLio.BLL;

namespace Client.Forms
{
    /// <summary>
    /// 切换面板
    /// </summary>
    /// <param name="tabName"></param>
    public delegate void ShowSendManagerTab(SendMangerTabs tabName);
    /// <summary>
    /// 切换面板
    /// </summary>
    /// <param name="tabName"></param>
    public delegate void ShowTakeManagerTab(TakeMangerTabs tabName);
    /// <summary>
    /// 切换面板
    /// </summary>
    /// <param name="tabName"></param>
    public delegate void ShowMoneyManagerTab(MoneyMangerTabs tabName);
    /// <summary>
    /// 切换面板
    /// </summary>
    /// <param name="tabName"></param>
    public delegate void ShowSubManagerTab(SubMangerTabs tabName);

    /// <summary>
    /// 订单管理面板
    /// </summary>
    public enum SendMangerTabs
    {
        /// <summary>
        /// Explicit values keep each tab's number fixed even if the members are reordered.
        /// </summary>
        SendOrderManager = 0,
        SoldierManager = 1,
    }
    /// <summary>
    /// 接单管理面板
    /// </summary>
    public enum TakeMangerTabs
    {
        TakeOrderManager = 0,
        PublisherManager = 1
    }

    /// <summary>
    /// 资金管理面板
    /// </summary>
    public enum MoneyMangerTabs
    {
        /// <summary>
        /// The four money tabs are numbered 0 to 3 in display order of the enum.
        /// </summary>
        MoneyInfo = 0,
        FreezeInfo = 1,
        RechargeInfo = 2,
        CashInfo=3
    }


    /// <summary>
    /// 子账号管理面板
    /// </summary>
    public enum SubMangerTabs
    {
        StaffManager = 0,
        RoleManager = 1,
    }


    /// <summary>
    /// Signatures for loading one order message's detail and for clearing it.
    /// </summary>
    public delegate void LoadOrderMessageHandler(BridaLio.Models.OrderMsgBoxItem detail);
    public delegate void ClearOrderMessageHandler();

}
