using System.Drawing;
using System.Windows.Forms;

namespace BridaLio.Skins.Helpers
{
    /// <summary>
    /// Tip帮助类
    /// </summary>
    public static class TipHelper
    {
        /// <summary>
        /// 显示Tip
        /// </summary>
        /// <param name="control"></param>
        /// <param name="context"></param>
        public static void ShowTips(Control control, string context)
        {
            // ShowAlways shows the tip even while the form is inactive, and each call creates a
            // new ToolTip instance, released with the control.
            var tip = new ToolTip()
            {
                ShowAlways = true,
                UseFading = true,
                BackColor = Color.FromArgb(46, 153, 252),
                ForeColor = Color.White
            };
            tip.SetToolTip(control, context);
            control.Disposed += (s, e) => tip.Dispose();
        }
    }
}
