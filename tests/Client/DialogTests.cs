/*
 * Exercises three small dialogs: adding money to an order, adding hours to an order, and naming a
 * new template. Each test types into private text boxes, clicks OK through Dialogs.Answer, and
 * compares the message boxes raised. It also checks the order as re-read from the stub API before
 * and after.
 */
using BridaLio.API;
using BridaLio.BLL;
using BridaLio.Models;
using BridaLio.Skins.Controls;
using BridaLio.Tests.Skins;
using BridaLio.Tests.Stub;
using Client.Forms;
using Client.Helpers;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace BridaLio.Tests.Client
{
    [Collection("stub")]
    public class DialogTests
    {
        /// <summary>
        /// Fetches the order again on every call, so values before and after a dialog can be
        /// compared.
        /// </summary>
        private static Order Order()
        {
            return OrderAPI.GetOrderDetail(AccountHelper.GetToken(), "DL10001").data;
        }

        private static Button OK(Form form)
        {
            return Ui.Field<ButtonControl>(form, "btnOK").Button;
        }

        [Fact]
        public void AddMoneyWarnsAsksThePayPasswordAgainAfterAWrongOneAndRaisesThePrice()
        {
            StubFixture.SignIn("zhangsan");
            // Resets the pay password kept in PayPwdHelper's private static field, so the next
            // payment opens the pay password dialog.
            typeof(PayPwdHelper).GetField("_PayPassword", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, "");
            decimal price = Order().order_price;
            var form = new FormAddMoney("DL10001");
            form.Show();
            var amount = Ui.Field<TextBox>(form, "txtPrice");
            // Both a zero amount and one that is not a number only raise the amount warning; no
            // pay dialog opens.
            foreach (var text in new[] { "0", "十元" })
            {
                amount.Text = text;
                Assert.Equal(new[] { "请您填写有效的金额数值。" }, Dialogs.Answer(OK(form).PerformClick));
            }

            amount.Text = "15";
            // A wrong password is typed into the pay dialog and then rejected by a message box.
            // The form stays open for another try.
            Assert.Equal(new[] { "pay:000000", "支付密码错误" }, Dialogs.Answer(OK(form).PerformClick, null, "000000"));
            Assert.True(form.Visible);
            string pay = StubFixture.PayPassword("zhangsan");
            // With the right password the price rises by exactly 15, and the form closes with OK.
            Assert.Equal(new[] { "pay:" + pay }, Dialogs.Answer(OK(form).PerformClick, null, pay));
            Assert.Equal(price + 15, Order().order_price);
            Assert.Equal(DialogResult.OK, form.DialogResult);
            Assert.False(form.Visible);

            // After a successful payment, GetPayPassword returns the same password without opening
            // any dialog.
            string kept = null;
            Assert.Empty(Dialogs.Answer(() => kept = PayPwdHelper.GetPayPassword()));
            Assert.Equal(pay, kept);
        }

        [Fact]
        public void AddTimeWarnsOnZeroAndAddsTheHours()
        {
            StubFixture.SignIn("zhangsan");
            int hours = Order().order_hours;
            var form = new FormAddTime("DL10001");
            form.Show();
            var box = Ui.Field<TextBox>(form, "txtHour");
            // Zero hours gives the time warning, while 6 goes through with no box and adds 6 to
            // the order.
            box.Text = "0";
            Assert.Equal(new[] { "请您填写有效的时间数值。" }, Dialogs.Answer(OK(form).PerformClick));
            box.Text = "6";
            Assert.Empty(Dialogs.Answer(OK(form).PerformClick));
            Assert.Equal(hours + 6, Order().order_hours);
            Assert.Equal(DialogResult.OK, form.DialogResult);
        }

        [Fact]
        public void NewTemplateNeedsAName()
        {
            var form = new FormCreateTemplate();
            form.Show();
            var ok = Ui.Field<Button>(form, "btnOK");
            Assert.Equal(new[] { "请输入有效的模板名称。" }, Dialogs.Answer(ok.PerformClick));
            Assert.True(form.Visible);
            // The name is stored trimmed of its surrounding spaces.
            Ui.Field<TextBox>(form, "txtTemplateName").Text = " 星耀模板 ";
            Assert.Empty(Dialogs.Answer(ok.PerformClick));
            Assert.Equal(DialogResult.OK, form.DialogResult);
            Assert.Equal("星耀模板", form.TemplateName);
        }
    }
}
