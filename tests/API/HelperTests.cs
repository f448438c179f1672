using BridaLio.API;
using BridaLio.BLL;
using BridaLio.Models;
using BridaLio.Tools;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Web;
using Xunit;

namespace BridaLio.Tests.API
{
    public class HelperTests : IDisposable
    {
        private readonly RecordingServer _Server = new RecordingServer();

        public HelperTests()
        {
            AccountHelper.User = new ResLogin { access_token = "tok" };
        }

        public void Dispose()
        {
            _Server.Dispose();
        }

        [Fact]
        public void SignedRequestSendsParametersTokenAndSignatureAndParsesData()
        {
            _Server.Answer = "{\"status\":0,\"message\":\"ok\",\"data\":[{\"id\":7,\"name\":\"客服\"}]}";

            var res = PermissionAPI.AddRole("tok", "客服", "a b&c", "p1,p2");

            Assert.Equal("/api/dailian/post/create", _Server.Paths[0]);
            var query = _Server.Queries[0];
            Assert.Equal("客服", query["name"]);
            Assert.Equal("a b&c", query["description"]);
            Assert.Equal("tok", query["access_token"]);
            var signed = new SortedDictionary<string, string>(query.AllKeys.Where(k => k != "sign").ToDictionary(k => k, k => query[k]));
            Assert.Equal(Helper<object>.Sign(signed), query["sign"]);
            Assert.Equal(0, res.status);

            var roles = PermissionAPI.GetRoles("tok");
            Assert.Equal("ok", roles.message);
            Assert.Equal(7, roles.data[0].id);
            Assert.Equal("客服", roles.data[0].name);
        }

        [Fact]
        public void UnsignedRequestSendsNoSignatureAndUpdateUrlFallsBackToEmpty()
        {
            _Server.Answer = "{\"status\":0,\"data\":{\"url\":\" http://h/update/ \"}}";
            Assert.Equal("http://h/update/", OtherBLL.GetUpdateUrl());
            Assert.Null(_Server.Queries[0]["sign"]);
            Assert.Null(_Server.Queries[0]["access_token"]);

            _Server.Answer = "{\"status\":0,\"data\":null}";
            Assert.Equal(string.Empty, OtherBLL.GetUpdateUrl());
        }

        [Fact]
        public void UploadPostsFieldsAndFileAsMultipart()
        {
            var image = new MemoryStream(Encoding.UTF8.GetBytes("PNGDATA"));
            var res = OrderAPI.UploadOrderImage("tok", "A1", "shot.png", image, "进度");

            Assert.Equal(0, res.status);
            string body = _Server.Bodies[0];
            Assert.Contains("name=order_no", body);
            Assert.Contains("进度", body);
            Assert.Contains("filename=shot.png", body);
            Assert.Contains("PNGDATA", body);
            Assert.Contains("name=sign", body);
        }

        [Fact]
        public void AnswerThatIsNotJsonOrNoServerGivesNull()
        {
            _Server.Answer = "<html>502</html>";
            Assert.Null(OtherAPI.GetSystemInfo());
            Assert.Equal("未知错误", OrderBLL.AddTime("A1", 2));

            _Server.Dispose();
            Assert.Null(OrderAPI.GetOrderDetail("tok", "A1"));
            Assert.Null(OrderBLL.GetOrderMessages("A1", 1, 10));
            Assert.Equal("添加提现账户失败！", BankBLL.CreateCashAccount(new BankAccountInfo()));
            Assert.Equal("提交提现申请失败！", MoneyManagerBLL.CashApply(new CashApplyAdd()));
            Assert.Equal("发起邀请失败", DoubleBLL.SubmitInvite("A1", "x"));
            Assert.Equal("发送消息失败", DoubleBLL.SendMsg(1, "x"));
        }

        [Fact]
        public void ReplacedTokenThrowsLoginException()
        {
            _Server.Answer = "{\"status\":" + Helper<object>.STATUS_LOGIN_ELSEWHERE + ",\"message\":\"x\"}";
            var ex = Assert.Throws<LoginException>(() => OrderBLL.ChangeReadStatus("A1"));
            Assert.Equal("引发类型为“BridaLio.Tools.LoginException”的异常。", ex.Message);
        }

        [Fact]
        public void ResultConventionsOfTheBusinessCalls()
        {
            _Server.Answer = "{\"status\":3,\"message\":\" 支付密码错误 \"}";
            Assert.Equal("支付密码错误", OrderBLL.AddMoney("A1", 5, "pw"));
            // Passwords go in the form body, never in the address.
            Assert.Null(_Server.Queries[0]["pay_pwd"]);
            var form = HttpUtility.ParseQueryString(_Server.Bodies[0]);
            Assert.Equal("5", form["money"]);
            Assert.Equal("pw", form["pay_pwd"]);
            Assert.Equal(Helper<object>.Sign(new SortedDictionary<string, string>(form.AllKeys.Where(k => k != "sign").ToDictionary(k => k, k => form[k]))), form["sign"]);
            Assert.Equal("支付密码错误", BankBLL.DeleteCashAccount("9"));
            Assert.Equal("无效的参数", BankBLL.DeleteCashAccount(""));

            _Server.Answer = "{\"status\":3,\"message\":\"\"}";
            Assert.Equal("添加提现账户失败！", BankBLL.CreateCashAccount(new BankAccountInfo()));
            Assert.Equal("发起邀请失败", DoubleBLL.SubmitInvite("A1", "x"));

            _Server.Answer = "{\"status\":0,\"data\":{\"order_no\":\"\"}}";
            var add = MoneyManagerBLL.RechargeInfoAdd("alipay", 10, "");
            Assert.Equal(1, add.status);
            Assert.Equal("新增一条充值信息失败", add.message);

            _Server.Answer = "{\"status\":0,\"data\":{\"order_no\":\"R1\"}}";
            Assert.Equal(0, MoneyManagerBLL.RechargeInfoAdd("alipay", 10, "").status);

            _Server.Answer = "{\"status\":2,\"message\":\"尚未支付\"}";
            var check = MoneyManagerBLL.RechargeCheck("R1", "alipay");
            Assert.Equal(1, check.status);
            Assert.Equal("尚未支付", check.message);

            AccountHelper.User = new ResLogin { account_name = "zs" };
            Assert.True("zs".IsMe());
            Assert.False("ls".IsMe());

            _Server.Answer = "{\"status\":0,\"change\":\"-5\",\"data\":{\"total\":1,\"lists\":[{\"amount\":5}]}}";
            var money = MoneyManagerBLL.QueryMoneyInfo("", "", 1, 10, "", "");
            Assert.Equal("-5", money.change);
            Assert.Equal(5m, money.Lists[0].amount);
        }
    }
}
