/*
 * Enumerations for order operations, message-type filters and common row actions. Each member
 * carries a Description attribute holding its display text.
 */
using System.ComponentModel;
using System.Windows.Forms;
using Client.Forms;

namespace Client.Helpers
{
    public enum EnumOperation
    {
        /// <summary>
        /// None and Count have empty descriptions, so they supply no display text.
        /// </summary>
        [Description("")]
        None = 0,
        [Description("删除")]
        Delete = 1,
        [Description("申请撤销")]
        ApplyRepeal,
        [Description("同意撤销")]
        AprovelRepeal,
        [Description("取消撤销")]
        CancelRepeal,
        [Description("提交异常")]
        ApplyException,
        [Description("取消异常")]
        CancelException,
        [Description("提交验收")]
        ApplyCheck,
        [Description("取消验收")]
        CancelCheck,
        [Description("确认完单")]
        ConfirmDone,
        [Description("申请客服介入")]
        ApplyArbitration,
        [Description("取消客服介入")]
        CancelApplyArbitration,
        [Description("锁定")]
        Lock,
        [Description("解锁")]
        Unlock,
        [Description("补款")]
        AddPrice,
        [Description("补时")]
        AddTime,
        [Description("评价")]
        Evaluate,
        /// <summary>
        /// Values run consecutively from Delete = 1, so Count evaluates to 17, one past Evaluate at
        /// 16.
        /// </summary>
        [Description("")]
        Count, //Count has always to be in the bottom.
    }

    /// <summary>
    /// 消息查看类型
    /// </summary>
    public enum EnumMessageType
    {
        /// <summary>
        /// AllType is 0 and the later members take 1 to 3 by their position.
        /// </summary>
        [Description("全部类型")]
        AllType=0,
        [Description("最新公告")]
        Notice,
        [Description("财务变更")]
        Money,
        [Description("紧急通知")]
        Message,
    }

    /// <summary>
    /// 操作通用类型
    /// </summary>
    public enum OperationType
    {
        /// <summary>
        /// Every value here is set explicitly, so reordering the members does not change their
        /// numbers.
        /// </summary>
        [Description("查看详情")]
        Details = 0,
        [Description("编辑")]
        Modify = 1,
        [Description("删除")]
        Delete = 2,
        [Description("申请")]
        Apply = 3,
        [Description("双排")]
        DoublePlay = 4,
        [Description("拉黑")]
        SetBlack = 5,
        [Description("取消拉黑")]
        CancelBlack=6,
        [Description("停用")]
        Disable=7,
        [Description("机器绑定")]
        BindMacAddr=8,
        [Description("去支付")]
        GoPay=9,
        [Description("支付状态")]
        PayStatus=10,
    }
}
