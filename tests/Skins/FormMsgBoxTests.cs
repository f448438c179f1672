/*
 * For each MessageBoxButtons layout, opens a FormMsgBox three times. It reads which of the three
 * button slots are visible and with which texts, then clicks the slot for that round, or closes
 * the box when the slot is hidden. The results are compared with what each button text should
 * give, and the title bar's close button is checked too.
 */
using BridaLio.Skins.Controls;
using BridaLio.Skins.Forms;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace BridaLio.Tests.Skins
{
    public class FormMsgBoxTests
    {
        /// <summary>
        /// texts lists the three slots' texts, with an empty part for a hidden slot. closeResult is
        /// what the close button gives. For OKCancel, slot 1 must give OK, slot 2 Cancel, and
        /// closing gives Cancel.
        /// </summary>
        [Theory]
        [InlineData(MessageBoxButtons.OK, ",,确定", DialogResult.OK)]
        [InlineData(MessageBoxButtons.OKCancel, ",确定,取消", DialogResult.Cancel)]
        [InlineData(MessageBoxButtons.YesNo, ",是,否", DialogResult.No)]
        [InlineData(MessageBoxButtons.YesNoCancel, "是,否,取消", DialogResult.Cancel)]
        [InlineData(MessageBoxButtons.RetryCancel, ",重试,取消", DialogResult.Cancel)]
        [InlineData(MessageBoxButtons.AbortRetryIgnore, "中止,重试,忽略", DialogResult.Ignore)]
        public void EachLayoutShowsItsButtonsAndGivesTheirResults(MessageBoxButtons buttons, string texts, DialogResult closeResult)
        {
            var expected = new[] { "btn1st", "btn2nd", "btn3rd" };
            var results = new DialogResult[3];
            for (int i = 0; i < 3; i++)
            {
                string shown = null;
                // A copy of the counter for the closure, since the closure runs while the dialog
                // is up.
                int slot = i;
                var box = new FormMsgBox("内容\r\n第二行", "标题", buttons, MessageBoxIcon.Question);
                // Ui.Modal shows the dialog, runs the action while it is open, and returns its
                // result.
                results[i] = Ui.Modal(() => box.ShowDialog(), () =>
                {
                    var slots = expected.Select(n => (ButtonControl)box.panelMiddle.Controls[n]).ToArray();
                    shown = string.Join(",", slots.Select(b => b.Visible ? b.Text : ""));
                    if (slots[slot].Visible)
                    {
                        slots[slot].Button.PerformClick();
                    }
                    else
                    {
                        box.Close();
                    }
                });
                Assert.Equal(texts, shown);
                Assert.Equal("标题", box.lblTitle.Text);
            }
            var close = new FormMsgBox("内容", "标题", buttons);
            Assert.Equal(closeResult, Ui.Modal(() => close.ShowDialog(), () => close.btnClose.PerformClick()));

            var parts = texts.Split(',');
            // Only visible slots are checked; a hidden slot's result comes from closing the box
            // and is not compared.
            for (int i = 0; i < 3; i++)
            {
                if (parts[i] != "")
                {
                    Assert.Equal(ResultOf(parts[i]), results[i]);
                }
            }
        }

        private static DialogResult ResultOf(string text)
        {
            switch (text)
            {
                case "确定": return DialogResult.OK;
                case "取消": return DialogResult.Cancel;
                case "是": return DialogResult.Yes;
                case "否": return DialogResult.No;
                case "重试": return DialogResult.Retry;
                case "中止": return DialogResult.Abort;
                // Every text not matched above, which in the data is only the Ignore button's
                // text, gives Ignore.
                default: return DialogResult.Ignore;
            }
        }
    }
}
