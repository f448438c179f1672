/*
 * Checks that TabHelper links each tab button to a Form type or to null, and creates a panel in
 * the container only when its tab is first selected or asked for. Selecting a tab shows its panel
 * and hides the previous one. UpdateTabButton is called with each affected button and its new
 * state, in a fixed order.
 */
using BridaLio.Skins.Helpers;
using System.Collections.Generic;
using System.Windows.Forms;
using Xunit;

namespace BridaLio.Tests.Skins
{
    public class TabHelperTests
    {
        public class PanelA : Form
        {
        }

        public class PanelB : Form
        {
        }

        [Fact]
        public void CreatesPanelsOnFirstUseAndSwitchesBetweenThem()
        {
            var container = new Panel { Dock = DockStyle.Fill };
            var host = Ui.Show(container, 300, 200);
            var calls = new List<string>();
            // Each callback is logged as the button text plus the bool, with "-" for a null
            // button. The final list therefore records the exact order of the updates.
            var helper = new TabHelper { Panels = container.Controls, UpdateTabButton = (b, s) => calls.Add((b == null ? "-" : b.Text) + s) };
            Button a = new Button { Text = "a" }, b2 = new Button { Text = "b" }, none = new Button { Text = "n" };
            helper.LinkTabToForm<PanelA>(a, DockStyle.Fill);
            helper.LinkTabToForm<PanelB>(b2, DockStyle.Fill);
            helper.LinkTabToNull(none);
            // Linking alone creates no panel.
            Assert.Empty(container.Controls);

            Assert.True(helper.SelectTab(a));
            var panelA = helper.GetPanel<PanelA>(a);
            Assert.True(panelA.Visible);
            Assert.Single(container.Controls);
            // Selecting the tab that is already selected returns false. GetPanel on a tab that has
            // not been shown creates its panel hidden, which makes two controls.
            Assert.False(helper.SelectTab(a));
            Assert.False(helper.GetPanel<PanelB>(b2).Visible);
            Assert.Equal(2, container.Controls.Count);

            Assert.True(helper.SelectTab(b2));
            Assert.False(panelA.Visible);
            Assert.True(helper.GetSelectedPanel<PanelB>().Visible);

            // A null-linked tab keeps the shown panel and the selection.
            Assert.True(helper.SelectTab(none));
            Assert.Same(b2, helper.GetSelectedTab());
            Assert.True(helper.GetPanel<PanelB>(b2).Visible);
            Assert.Null(helper.GetPanel<Form>(none));
            helper.RestoreTab();
            // Selecting b marks b before clearing a. Selecting the null tab marks n and clears b
            // on the buttons only. RestoreTab reverses that, clearing n and marking b again.
            Assert.Equal(new[] { "aTrue", "bTrue", "aFalse", "nTrue", "bFalse", "nFalse", "bTrue" }, calls);
            host.Close();
        }
    }
}
