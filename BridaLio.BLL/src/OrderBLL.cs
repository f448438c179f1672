using BridaLio.API;
using BridaLio.Models;

namespace BridaLio.BLL
{
    /// <summary>
    /// The string results follow AccountBLL.PackageResult: empty on success, otherwise a message
    /// to show.
    /// </summary>
    public class OrderBLL
    {
        public static string AddMoney(string orderNo, int money, string payPwd)
        {
            return AccountBLL.PackageResult(OrderAPI.AddMoney(AccountHelper.GetToken(), orderNo, money.ToString(), payPwd));
        }

        public static string AddTime(string orderNo, int hour)
        {
            return AccountBLL.PackageResult(OrderAPI.AddTime(AccountHelper.GetToken(), orderNo, hour.ToString()));
        }

        public static string SendOrderMessage(string orderNo, string content)
        {
            return AccountBLL.PackageResult(OrderAPI.SendOrderMessage(AccountHelper.GetToken(), orderNo, content));
        }

        public static string ChangeReadStatus(string orderNo)
        {
            return AccountBLL.PackageResult(OrderAPI.ChangeReadStatus(AccountHelper.GetToken(), orderNo));
        }

        public static ResOrderMessageList GetOrderMessages(string orderNo, int pageIndex, int pageSize)
        {
            var res = OrderAPI.GetOrderMessages(AccountHelper.GetToken(), orderNo, pageIndex, pageSize);
            if (res != null && res.status == 0)
            {
                return res.data;
            }
            return null;
        }
    }
}
