/*
 * Runs a recharge of 50 through FormRecharge's step panels inside pnlContainer, where the visible
 * panel is the current step. Next creates a stored recharge. The check button refuses while it is
 * unpaid, and shows the success step once the stub marks it paid. The balance then rises by 50. It
 * also checks that Copy ID puts the account name on the clipboard.
 */
using BridaLio.BLL;
using BridaLio.Tests.Skins;
using BridaLio.Tests.Stub;
using Client.Forms;
using Client.Panels;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace BridaLio.Tests.Client
{
    [Collection("stub")]
    public class RechargeTests
    {
        [Fact]
        public void RechargeIsCreatedCheckedAndSucceedsOncePaidAndCopyIDTakesTheAccountName()
        {
            StubFixture.SignIn("zhangsan");
            // The balance before the recharge, so it can be compared with the balance after
            // payment.
            decimal balance = decimal.Parse(AccountHelper.GetBalance());
            var form = new FormRecharge();
            form.Show();
            Dialogs.Pump();
            var steps = Ui.Field<Panel>(form, "pnlContainer").Controls;
            var first = steps.OfType<PanelRecFirst>().Single(p => p.Visible);
            Ui.Field<TextBox>(first, "txtAmount").Text = "50";
            Assert.Empty(Dialogs.Answer(Ui.Field<Button>(first, "btnNext").PerformClick));

            var recharge = form.Recharge;
            // The stored recharge is looked up by the new order number, and its amount must be the
            // 50 typed in.
            var stored = MoneyManagerBLL.QueryRechargeInfo("0", recharge.order_no, 1, 10, "", "").Lists.Single();
            Assert.Equal(50m, stored.amount);
            var second = steps.OfType<PanelRecSecond>().Single(p => p.Visible);
            Assert.Equal("充值中", form.lblTitle.Text);
            Assert.Contains(recharge.order_no, Ui.Field<Label>(second, "lblRecharge").Text);
            var check = Ui.Field<Button>(second, "btnCheck");
            Assert.Equal(new[] { "尚未收到该充值单的付款，请完成支付后再查询" }, Dialogs.Answer(check.PerformClick));

            // Asks the stub to mark this recharge as paid; after that the check succeeds with no
            // message.
            StubFixture.Test("recharge_paid", "order_no=" + recharge.order_no);
            Assert.Empty(Dialogs.Answer(check.PerformClick));
            Assert.Single(steps.OfType<PanelRecSuccess>(), p => p.Visible);
            Assert.Equal("充值成功", form.lblTitle.Text);
            Assert.Equal(balance + 50, decimal.Parse(AccountHelper.GetBalance()));

            // The clipboard is set to something else first, so a leftover value cannot make the
            // check pass.
            Clipboard.SetText("-");
            Assert.Equal(new[] { "已复制ID到剪贴板。" }, Dialogs.Answer(Ui.Field<Button>(form, "btnCopyID").PerformClick));
            Assert.Equal("zhangsan", Clipboard.GetText());
            form.Close();
        }
    }
}
