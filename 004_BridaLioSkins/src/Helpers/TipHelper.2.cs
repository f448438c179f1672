using System.Drawing;
using System.Windows.Forms;

namespace BridaLio.Skins.Helpers
{
    /// <summary>
    /// 自定义Tip帮助类
    /// </summary>
    public static class TipHelper
    {
        /// <summary>
        /// 显示Tip
        /// </summary>
        /// <param name="control">目标控件</param>
        /// <param name="context">Tip内容</param>
        public static void ShowTips(Control control, string context)
        {
            // Each call creates a separate ToolTip; none is kept or reused here.
            ToolTip tip = new ToolTip();
            // ShowAlways shows the tip even when the form holding the control is inactive.
            tip.ShowAlways = true;
            tip.UseFading = true;
            tip.BackColor = Color.FromArgb(46, 153, 252);
            tip.ForeColor = Color.White;
            tip.SetToolTip(control, context);
        }
    }
}
