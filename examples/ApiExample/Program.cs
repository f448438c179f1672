/*
 * Console walk-through of the client libraries. It logs in, publishes an order through OrderAPI,
 * lists published orders, and posts and reads order messages. It then adds money to the order,
 * prints the new price and balances, creates a role and a group, and prints the first money
 * records.
 */
using BridaLio.API;
using BridaLio.BLL;
using System;

namespace ApiExample
{
    /// <summary>
    /// 示例：登录，发布订单并列出，给它留言、补款，新建职位和分组，读资金记录。
    /// 参数：账号 登录密码 支付密码（默认为启动时就有的 zhangsan）
    /// </summary>
    public class Program
    {
        public static void Main(string[] args)
        {
            // The arguments are used only when at least three are given. With one or two, all
            // three values fall back to the defaults, so a lone account argument is ignored.
            string account = args.Length > 2 ? args[0] : "zhangsan", password = args.Length > 2 ? args[1] : "123456", payPwd = args.Length > 2 ? args[2] : "111111";
            var login = AccountBLL.Login(account, password, "00-00-00-00-00-00");
            if (login == null || login.status != 0)
            {
                Console.WriteLine("登录失败：{0}", login == null ? "无法连接服务器" : login.message);
                return;
            }
            AccountHelper.User = login.data;
            // OrderAPI, PermissionAPI and RelationAPI receive this token explicitly. The OrderBLL
            // and MoneyManagerBLL calls below are given no token, only the stored user.
            string token = AccountHelper.GetToken();
            Console.WriteLine("登录：{0}（{1}），可用余额 {2}", AccountHelper.GetAccountName(), AccountHelper.GetNickName(), AccountHelper.GetBalance());

            var created = OrderAPI.Create(token, "示例订单 铂金到钻石", "qq-android", 50, 0, 0, 0, 24, payPwd, "demo_acct", "demo_pwd", "示例角色", "铂金一", "打到钻石",
                "张先生", "13800000001", "10001", "1", "");
            Console.WriteLine("发布订单：{0}", created.status == 0 ? created.data.order_no : created.message);
            // The number of the order just published is reused by the message, add-money and
            // order-detail calls that follow.
            string orderNo = created.data.order_no;
            foreach (var o in OrderAPI.QueryPubOrders(token, "", 5, 1, "", 0, 0, 0, "", "", "", "", "", "", "", "").data.Lists)
            {
                Console.WriteLine("  我的发单 {0} {1} {2} 元 {3} 小时 状态 {4}", o.order_no, o.order_title, o.order_price, o.order_hours, o.status);
            }

            // Result turns the empty string that these OrderBLL calls return on success into a
            // word, and prints any other text unchanged.
            Console.WriteLine("留言：{0}", Result(OrderBLL.SendOrderMessage(orderNo, "你好，请今晚开始代练")));
            foreach (var m in OrderBLL.GetOrderMessages(orderNo, 1, 10).Lists)
            {
                Console.WriteLine("  {0} {1} [{2}] {3} {4}", m.Created_at, m.Account_name, m.Position, m.Log_type, m.Log_content);
            }

            Console.WriteLine("补款 10 元：{0}", Result(OrderBLL.AddMoney(orderNo, 10, payPwd)));
            // The account is reloaded after the payment, so the available and locked amounts
            // printed next include the 10 that was just added.
            AccountHelper.Refresh();
            Console.WriteLine("  订单价格 {0} 元，可用余额 {1}，冻结 {2}", OrderAPI.GetOrderDetail(token, orderNo).data.order_price, AccountHelper.GetBalance(), AccountHelper.GetLockedAmount());

            Console.WriteLine("新建职位：{0}", PermissionAPI.AddRole(token, "示例职位", "只看订单", "order.view").message);
            PermissionAPI.GetRoles(token).data.ForEach(x => Console.WriteLine("  职位 {0} {1}：{2}", x.id, x.name, x.description));
            Console.WriteLine("新建分组：{0}", RelationAPI.AddGroup(token, "示例分组", "1").message);
            RelationAPI.GetGroups(token, "1").data.ForEach(x => Console.WriteLine("  分组 {0} {1}", x.id, x.title));

            var money = MoneyManagerBLL.QueryMoneyInfo("", "", 1, 5, "", "");
            Console.WriteLine("资金记录：共 {0} 条，合计 {1}", money.Total, money.change);
            money.Lists.ForEach(x => Console.WriteLine("  {0} {1} {2} {3} {4}", x.created_at, x.order_no, x.category, x.amount, x.remark));
        }

        private static string Result(string error)
        {
            // Only an exactly empty string counts as success.
            return error == string.Empty ? "成功" : error;
        }
    }
}
