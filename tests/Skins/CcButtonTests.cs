/*
 * Renders a CcButton in its normal, hovered and disabled states into a bitmap and reads one pixel
 * of the background. Each state's start and end colours are the same, so the gradient is flat and
 * one pixel shows its colour.
 */
using BridaLio.Ctrls;
using System;
using System.Drawing;
using System.Windows.Forms;
using Xunit;

namespace BridaLio.Tests.Skins
{
    public class CcButtonTests
    {
        /// <summary>
        /// Makes the protected OnMouseEnter callable so the test can put the button in its hover
        /// state.
        /// </summary>
        private class Hoverable : CcButton
        {
            public void Hover()
            {
                OnMouseEnter(EventArgs.Empty);
            }
        }

        private static Color Centre(CcButton button)
        {
            using (var bmp = new Bitmap(button.Width, button.Height))
            {
                button.DrawToBitmap(bmp, new Rectangle(0, 0, button.Width, button.Height));
                // For an 80×30 button this is pixel (4, 15): inside the 1-pixel border, and at
                // half height, away from the rounded corners.
                return bmp.GetPixel(4, button.Height / 2);
            }
        }

        [Fact]
        public void PaintsEachStateInItsColoursFallingBackToTheNormalOnes()
        {
            Color normal = Color.FromArgb(0, 132, 255), hovered = Color.FromArgb(51, 157, 255), disabled = Color.FromArgb(171, 171, 171);
            var button = new Hoverable
            {
                Size = new Size(80, 30),
                Text = "确定",
                Radius = 4,
                BorderSize = 1,
                Image = new Bitmap(10, 10),
                ImageTextPadding = 4,
                BackColorStart = normal,
                BackColorEnd = normal,
                HoveredBackColorStart = hovered,
                HoveredBackColorEnd = hovered,
                HoveredFont = new Font(FontFamily.GenericSansSerif, 12),
                DisabledBackColorStart = disabled,
                DisabledBackColorEnd = disabled,
                DisabledForeColor = Color.Gray
            };
            var form = Ui.Show(button, 100, 50);
            button.Focus();
            Assert.True(button.Focused);
            // The focused colours are Empty, so the focused button paints in the normal ones.
            Assert.Equal(normal.ToArgb(), Centre(button).ToArgb());
            // Hover switches to the hovered colours, and disabling then switches to the disabled
            // ones.
            button.Hover();
            Assert.Equal(hovered.ToArgb(), Centre(button).ToArgb());
            button.Enabled = false;
            Assert.Equal(disabled.ToArgb(), Centre(button).ToArgb());
            form.Close();
        }
    }
}
