/*
 * Runs AccountBLL, OrderBLL and OrderAPI against the stub server to check their failure results.
 * Wrong or unknown logins give a nonzero status, a message and null data. A wrong pay password or
 * a too-large top-up leaves the order price unchanged, and an unknown order gives a message or
 * null. A token superseded by a later sign-in throws LoginException, while an unknown token only
 * returns a message.
 */
using BridaLio.API;
using BridaLio.BLL;
using BridaLio.Models;
using BridaLio.Tools;
using Xunit;

namespace BridaLio.Tests.Stub
{
    /// <summary>
    /// The error paths the jobs rest on, against the stub server.
    /// </summary>
    [Collection("stub")]
    public class ErrorPathTests
    {
        [Fact]
        public void WrongPasswordOrUnknownAccountIsRefused()
        {
            var res = AccountBLL.Login("zhangsan", "wrong", "00-11-22-33-44-55");
            Assert.NotEqual(0, res.status);
            Assert.Equal("账号或密码错误", res.message);
            Assert.Null(res.data);
            // An unknown account gets the same message as a wrong password.
            Assert.Equal("账号或密码错误", AccountBLL.Login("nobody", "123456", "").message);
        }

        [Fact]
        public void AddMoneyReportsWrongPayPasswordAndLowBalance()
        {
            StubFixture.SignIn("zhangsan");
            Assert.Equal("支付密码错误", OrderBLL.AddMoney("DL10004", 10, "000000"));
            Assert.Equal("余额不足，请先充值", OrderBLL.AddMoney("DL10004", 1000000, StubFixture.PayPassword("zhangsan")));
            // Neither failed top-up changed the order's price.
            Assert.Equal(60m, OrderAPI.GetOrderDetail(AccountHelper.GetToken(), "DL10004").data.order_price);
        }

        [Fact]
        public void UnknownOrderGivesMessageAndNoMessages()
        {
            StubFixture.SignIn("zhangsan");
            Assert.Equal("订单不存在：DL99999", OrderBLL.SendOrderMessage("DL99999", "在吗"));
            Assert.Null(OrderBLL.GetOrderMessages("DL99999", 1, 10));
        }

        [Fact]
        public void ReplacedTokenThrowsLoginExceptionAndUnknownTokenGetsMessage()
        {
            var first = StubFixture.SignIn("lisi");
            // Signing the same account in again replaces first's token, so restoring first as the
            // user leaves a stale token.
            StubFixture.SignIn("lisi");
            AccountHelper.User = first;
            Assert.Throws<LoginException>(() => OrderBLL.GetOrderMessages("DL10001", 1, 10));
            // A token the stub never issued is handled differently: a message comes back and
            // nothing is thrown.
            AccountHelper.User = new ResLogin { access_token = "forged" };
            Assert.Equal("登录已失效，请重新登录", OrderBLL.SendOrderMessage("DL10001", "在吗"));
        }
    }
}
