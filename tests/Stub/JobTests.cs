/*
 * Walks each API and BLL job end to end against the stub server, using seeded accounts signed in
 * through StubFixture.SignIn, which also sets AccountHelper.User. BLL calls take no token argument
 * and act as AccountHelper.User, so the tests switch that user between the two sides of an order
 * or invite. API calls take the token explicitly. Success is checked as status 0 or an empty
 * message string. StubFixture.Test reaches stub-only paths to read an SMS code or to mark a
 * recharge paid.
 */
using BridaLio.API;
using BridaLio.BLL;
using BridaLio.Models;
using BridaLio.Tools;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using Xunit;

namespace BridaLio.Tests.Stub
{
    /// <summary>
    /// One test per API/BLL job, against the stub server.
    /// </summary>
    [Collection("stub")]
    public class JobTests
    {
        [Fact]
        public void SignInProfilePhoneLoginLogAndLogout()
        {
            var user = StubFixture.SignIn("wangwu");
            Assert.Equal("王五", AccountHelper.GetNickName());
            // UpdateProfile returns an empty string on success. Refresh reloads the user so the
            // new name can be seen, and the token must stay the same.
            Assert.Equal("", AccountBLL.UpdateProfile("老王", "10086", "杭州", ""));
            AccountHelper.Refresh();
            Assert.Equal("老王", AccountHelper.GetUserName());
            Assert.Equal(user.access_token, AccountHelper.GetToken());

            Assert.Equal("", AccountBLL.SendVerifyCode("bind", "13900000003"));
            // The code that SendVerifyCode sent is read back through a stub-only path.
            string code = (string)StubFixture.Test("sms", "mobile=13900000003")["code"];
            // A matching code comes back unchanged from CheckVerifyCode.
            Assert.Equal(code, AccountBLL.CheckVerifyCode("13900000003", code));
            Assert.Equal("", AccountBLL.BindPhoneNo("13900000003", code));
            Assert.Equal("13900000003", AccountBLL.Query().mobile);
            // The sign-in above passed this MAC address through StubFixture.SignIn, so it heads
            // the login log.
            Assert.Equal("00-11-22-33-44-55", AccountBLL.QueryLoginLog("", "", 1).Lists.First().mac_addr);

            // Restores the seeded nickname checked at the start of this test.
            Assert.Equal("", AccountBLL.UpdateProfile("王五", "", "", ""));
            Assert.Equal(0, AccountBLL.Logout().status);
            // After Logout the token no longer works, so Refresh returns null.
            Assert.Null(AccountBLL.Refresh());
        }

        [Fact]
        public void OrderIsPublishedTakenChattedToppedUpAndFinished()
        {
            var zs = StubFixture.SignIn("zhangsan");
            var ls = StubFixture.SignIn("lisi");
            // This is the taker's balance before the order, used to check the payout at the end.
            decimal balance = decimal.Parse(ls.money_available);
            // The price 30 and hours 10 set here are what AddTime(5) and AddMoney(10) later raise
            // to 15 hours and 40.
            string no = OrderAPI.Create(zs.access_token, "测试单 白银到黄金", "qq-1", 30, 0, 0, 0, 10, "111111", "acct", "pwd", "角色", "白银", "黄金", "", "", "", "1", "").data.order_no;
            Assert.Equal(no, OrderAPI.QueryPubOrders(zs.access_token, "1", 10, 1, "", 0, 0, 0, "", "", "", "白银到黄金", "", "", "", "").data.Lists.Single().order_no);
            Assert.Contains(OrderAPI.QueryOrderForTakeHall(ls.access_token, "", 0, "qq-1", "白银", "", 20, 40, "", "", 1, 10, "").data.Lists, o => o.order_no == no);
            Assert.Equal(0, OrderAPI.TakeOrder(ls.access_token, no, "222222").status);
            Assert.Equal(no, OrderAPI.QueryMyTakeOrders(ls.access_token, 1, 10, "", "白银", "", 0, "", "", "1", "", "2", "", "", "", 0, 0, "").data.Lists.Single().order_no);

            // OrderBLL acts as AccountHelper.User, so the user is switched to the taker before the
            // chat and upload.
            AccountHelper.User = ls;
            Assert.Equal("", OrderBLL.SendOrderMessage(no, "开始打了"));
            byte[] image = Encoding.UTF8.GetBytes("PNG-DATA");
            Assert.Equal(0, OrderAPI.UploadOrderImage(ls.access_token, no, "p.png", new MemoryStream(image), "第一局").status);

            AccountHelper.User = zs;
            // Page 1 with size 2 holds two of the three log entries. Seen from the publisher, the
            // taker's text sits on the left and the second entry in the center.
            var messages = OrderBLL.GetOrderMessages(no, 1, 2);
            Assert.Equal(2, messages.Current_num);
            Assert.Equal(3, messages.Total);
            Assert.Equal("开始打了", messages.Lists[0].Log_content);
            Assert.Equal("left", messages.Lists[0].Position);
            Assert.Equal("center", messages.Lists[1].Position);
            // After the order is marked read, the filtered publisher query for this order comes
            // back empty.
            Assert.Equal("", OrderBLL.ChangeReadStatus(no));
            Assert.Empty(OrderAPI.QueryPubOrders(zs.access_token, "", 10, 1, "", 0, 0, 0, "", "", "order_no", no, "", "1", "", "").data.Lists);
            // The picture URL returned by GetOrderPictures must serve the same bytes that were
            // uploaded.
            Assert.Equal(image, new WebClient().DownloadData(OrderAPI.GetOrderPictures(zs.access_token, no, 1, 10).data.Lists.Single().pic));

            Assert.Equal("", OrderBLL.AddTime(no, 5));
            Assert.Equal("", OrderBLL.AddMoney(no, 10, "111111"));
            var order = OrderAPI.GetOrderDetail(zs.access_token, no).data;
            Assert.Equal(40m, order.order_price);
            Assert.Equal(15, order.order_hours);
            // Confirming the order pays the taker, so after a refresh the balance is the earlier
            // one plus the final price: 30 + 10 = 40.
            Assert.Equal(0, OrderAPI.ConfirmDone(zs.access_token, no, "111111").status);
            AccountHelper.User = ls;
            AccountHelper.Refresh();
            Assert.Equal(balance + 40, decimal.Parse(AccountHelper.GetBalance()));
        }

        [Fact]
        public void RolesAndSubAccountsAreCreatedEditedListedAndDeleted()
        {
            string t = StubFixture.SignIn("lisi").access_token;
            Assert.Equal(0, PermissionAPI.AddRole(t, "财务", "看账", "money.view").status);
            // The new role is found by name, because AddRole returns only a status.
            var role = PermissionAPI.GetRoles(t).data.Single(x => x.name == "财务");
            Assert.Equal(0, PermissionAPI.UpdateRole(t, role.id.ToString(), "财务主管", "看账", "money.view,money.cash").status);
            Assert.Equal("money.view,money.cash", PermissionAPI.GetRoles(t).data.Single(x => x.name == "财务主管").permission);

            Assert.Equal(0, PermissionAPI.AddStaff(t, "lisi_cw", "小王", "pw1", role.id, "财务").status);
            var staff = PermissionAPI.GetStaffs(t, "小王", 1).data.Lists.Single();
            Assert.Equal(role.id, staff.post_id);
            // This changes only the remark. The lookup that follows, by account name, must see the
            // new value.
            Assert.Equal(0, PermissionAPI.UpdateStaff(t, staff.account_id, "小王", "", role.id, "兼职").status);
            Assert.Equal("兼职", PermissionAPI.GetStaffs(t, "lisi_cw", 1).data.Lists.Single().remark);
            // A role still held by a sub-account cannot be deleted. Once the staff member is
            // deleted, the same call succeeds.
            Assert.Equal("该职位下还有子账号，不能删除", PermissionAPI.DeleteRole(t, role.id.ToString()).message);
            Assert.Equal(0, PermissionAPI.DeleteStaff(t, staff.account_id).status);
            Assert.Equal(0, PermissionAPI.DeleteRole(t, role.id.ToString()).status);
            Assert.DoesNotContain(PermissionAPI.GetRoles(t).data, x => x.id == role.id);
        }

        [Fact]
        public void GroupsTrainersAndPublishersAreKept()
        {
            string t = StubFixture.SignIn("lisi").access_token;
            Assert.Equal(0, RelationAPI.AddGroup(t, "夜班教官", "1").status);
            var group = RelationAPI.GetGroups(t, "1").data.Single();
            Assert.Equal(0, RelationAPI.UpdateGroup(t, group.id, "夜班", "1").status);
            Assert.Equal(0, RelationAPI.AddSoldier(t, 3, group.id, "打野").status);
            // Account 3 is the seeded wangwu, as the details confirm. BlackSoldier with 1 is read
            // back as is_black "1".
            Assert.Equal(0, RelationAPI.BlackSoldier(t, 3, 1).status);
            var trainer = RelationAPI.GetSoldierDetails(t, 3).data;
            Assert.Equal("wangwu", trainer.account_name);
            Assert.Equal(group.id, trainer.group_id);
            Assert.Equal("1", trainer.is_black);
            Assert.Contains(RelationAPI.GetSoldiers(t, "wang", 1).data.Lists, x => x.id == 3);
            Assert.Equal("打野", RelationAPI.GetRelations(t, "1", "", group.id.ToString(), "1", 1).data.Lists.Single().remark);

            Assert.Equal(0, RelationAPI.DeleteGroup(t, group.id).status);
            // Deleting the group leaves the trainer in place with group_id 0.
            Assert.Equal(0, RelationAPI.GetSoldierDetails(t, 3).data.group_id);
            Assert.Equal(0, RelationAPI.DeleteSoldier(t, 3).status);
            Assert.Empty(RelationAPI.GetRelations(t, "1", "", "", "", 1).data.Lists);

            string z = StubFixture.SignIn("zhangsan").access_token;
            // From the publisher side, zhangsan's relation to account 3 gets a remark, which is
            // read back through the channel list.
            Assert.Equal(0, RelationAPI.UpdatePublisher(z, 3, 0, "老客户", "0").status);
            Assert.Equal("老客户", RelationAPI.GetChannelRelations(z, "2", "", "", "", 1).data.Lists.Single().remark);
        }

        [Fact]
        public void AnnouncementUpgradeUrlSystemInfoAndClientBinding()
        {
            string t = StubFixture.SignIn("zhangsan").access_token;
            Assert.NotEmpty(OtherAPI.GetAnnounce(t).data.Lists);
            string url = OtherBLL.GetUpdateUrl();
            // The update URL is the update folder under Constants.HOST. Its Update.xml must list
            // data/notice.txt, which AutoUpdaterTests also rely on.
            Assert.Equal(Constants.HOST + "update/", url);
            var web = new WebClient { Encoding = Encoding.UTF8 };
            Assert.Contains("<uri>data/notice.txt</uri>", web.DownloadString(url + "Update.xml"));
            Assert.NotEmpty(web.DownloadString(url + "data/notice.txt"));
            Assert.True(OtherAPI.GetSystemInfo().data.deal_hours > 0);
            Assert.Equal(0, OtherAPI.BindClientID(t, "client-1").status);
        }

        [Fact]
        public void RechargeIsPaidOnlyWhenMarkedAndWithdrawalTakesTheBalance()
        {
            StubFixture.SignIn("wangwu");
            decimal balance = decimal.Parse(AccountHelper.GetBalance());
            // A recharge of 100 stays unpaid, with status 1, until the stub-only recharge_paid
            // path marks it.
            string charge = MoneyManagerBLL.RechargeInfoAdd("alipay", 100, "").data.order_no;
            var unpaid = MoneyManagerBLL.RechargeCheck(charge, "alipay");
            Assert.Equal(1, unpaid.status);
            Assert.Contains("尚未收到", unpaid.message);
            StubFixture.Test("recharge_paid", "order_no=" + charge);
            Assert.Equal(100m, MoneyManagerBLL.RechargeCheck(charge, "alipay").data.amount);
            Assert.Equal("1", MoneyManagerBLL.QueryRechargeInfo("1", charge, 1, 10, "", "").Lists.Single().status);

            Assert.Equal("", BankBLL.CreateCashAccount(new BankAccountInfo { bank_account = "ww@pay.example", bank_true_name = "王五", bank_type = "alipay" }));
            string bank = BankBLL.QueryCashAccountList().Single().id;
            // Withdraws 30 to the account just added.
            Assert.Equal("", MoneyManagerBLL.CashApply(new CashApplyAdd { bank_id = bank, amount = 30, pay_pwd = "333333" }));
            Assert.Equal(30m, MoneyManagerBLL.QueryCashInfo("0", "", 1, 10, "", "").Lists.Single().amount);
            // Page 1 with size 2 lists the newest entries: the withdrawal, then the recharge.
            Assert.Equal(new[] { "提现", "充值" }, MoneyManagerBLL.QueryMoneyInfo("", "", 1, 2, "", "").Lists.Select(x => x.category));
            // The freeze record for DL10003 holds 150.
            Assert.Equal(150m, MoneyManagerBLL.QueryFreezeInfo("1", "DL10003", 1, 10, "", "").Lists.Single().amount);
            AccountHelper.Refresh();
            // The net change is +100 recharged and -30 withdrawn, which gives +70.
            Assert.Equal(balance + 70, decimal.Parse(AccountHelper.GetBalance()));
        }

        [Fact]
        public void WithdrawalAccountsAreAddedListedAndDeleted()
        {
            StubFixture.SignIn("lisi");
            var info = new BankAccountInfo { bank_account = "6222000011112222", bank_true_name = "李四", bank_type = "bank" };
            Assert.Equal("", BankBLL.CreateCashAccount(info));
            // Adding the same account twice is refused. Deleting an id that is already gone gives
            // a message that names the id.
            Assert.Equal("该提现账户已添加", BankBLL.CreateCashAccount(info));
            var bank = BankBLL.QueryCashAccountList().Single();
            Assert.Equal("李四", bank.bank_true_name);
            Assert.Equal("", BankBLL.DeleteCashAccount(bank.id));
            Assert.Empty(BankBLL.QueryCashAccountList());
            Assert.Equal("提现账户不存在：" + bank.id, BankBLL.DeleteCashAccount(bank.id));
        }

        [Fact]
        public void DoublePlayInvitesAppliesAndChats()
        {
            var ww = StubFixture.SignIn("wangwu");
            Assert.Equal("", DoubleBLL.SubmitInvite("DL10002", "缺辅助"));
            StubFixture.SignIn("lisi");
            // lisi's search from DL10001 finds the invite that wangwu just placed on DL10002.
            Assert.Equal("DL10002", DoubleBLL.GetDoubleList("DL10001", true, "英雄联盟", "", "", 1, 10).Lists.Single().order_no);
            Assert.Equal("", DoubleBLL.ApplyInvite("DL10001", "DL10002", "我来"));

            var applies = DoubleBLL.GetDoulbeDetail("DL10001");
            Assert.Equal(2, applies.Count);
            int id = applies.Single(a => a.Apply_order_no == "DL10002").Id;
            // The thread already holds three messages before the first send, so the new text and
            // the role-name line land at indexes 3 and 4.
            Assert.Equal(3, DoubleBLL.GetMessages(id).Count);
            Assert.Equal("", DoubleBLL.SendMsg(id, "今晚见"));
            Assert.Equal("", DoubleBLL.SendRoleName(id));
            var messages = DoubleBLL.GetMessages(id);
            Assert.Equal("今晚见", messages[3].Content);
            // SendRoleName posts the sender's role name under the sender's nickname.
            Assert.Equal("我的角色名称：孤影剑客", messages[4].Content);
            Assert.Equal("李四", messages[4].Nickname);

            // Back as wangwu, DL10002 shows the application from DL10001. Cancelling the invite
            // then removes it from the list.
            AccountHelper.User = ww;
            Assert.Equal("DL10001", DoubleBLL.GetDoulbeDetail("DL10002").Single().Apply_order_no);
            Assert.Equal("", DoubleBLL.CancelInvite("DL10002"));
            Assert.Empty(DoubleBLL.GetDoubleList("", false, "英雄联盟", "", "", 1, 10).Lists);
        }
    }
}
