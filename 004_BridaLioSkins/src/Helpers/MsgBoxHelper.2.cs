using BridaLio.Skins.Forms;
using System.Windows.Forms;

namespace BridaLio.Skins.Helpers
{
    /// <summary>
    /// 自定义MsgBox帮助类
    /// </summary>
    public static class MsgBoxHelper
    {
        /// <summary>
        /// 显示提示
        /// </summary>
        /// <param name="message">提示内容</param>
        /// <param name="owner">父窗体</param>
        public static bool ShowMessage(string message, IWin32Window owner = null)
        {
            // True only when the dialog ends with OK; closing it any other way returns false.
            return DialogResult.OK == ShowMessage(owner, message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        /// <summary>
        /// 显示警告
        /// </summary>
        /// <param name="message">警告内容</param>
        /// <param name="owner">父窗体</param>
        /// <returns></returns>
        public static bool ShowWarning(string message, IWin32Window owner = null)
        {
            // Same OK-only rule as ShowMessage, with the warning caption and icon.
            return DialogResult.OK == ShowMessage(owner, message, "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        /// <summary>
        /// 显示错误
        /// </summary>
        /// <param name="message">错误内容</param>
        /// <param name="owner">父窗体</param>
        /// <returns></returns>
        public static bool ShowError(string message, IWin32Window owner = null)
        {
            return DialogResult.OK == ShowMessage(owner, message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>
        /// 显示询问
        /// </summary>
        /// <param name="message">询问内容</param>
        /// <param name="owner">父窗体</param>
        /// <returns></returns>
        public static bool ShowPrompt(string message, IWin32Window owner = null)
        {
            // True only for Yes; No or closing the box returns false.
            return DialogResult.Yes == ShowMessage(owner, message, "询问", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
        }

        /// <summary>
        /// 弹出信息
        /// </summary>
        /// <param name="owner">父窗体</param>
        /// <param name="message">内容</param>
        /// <param name="caption">窗体标题</param>
        /// <param name="buttons">按钮模式</param>
        /// <param name="icon">图标模式</param>
        /// <returns></returns>
        public static DialogResult ShowMessage(IWin32Window owner, string message, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            DialogResult result = DialogResult.None;
            // A new FormMsgBox is built on every call.
            FormMsgBox msg = new FormMsgBox(message, caption, buttons, icon);

            // ShowDialog() without an owner uses the currently active window as owner, so the box
            // may attach to whichever form has focus.
            if (owner != null)
                result = msg.ShowDialog(owner);
            else
                result = msg.ShowDialog();

            return result;
        }
    }
}
