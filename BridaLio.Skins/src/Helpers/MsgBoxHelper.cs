/*
 * Shows message dialogs through FormMsgBox and turns the dialog result into a bool. Each named
 * helper fixes a caption, a button set and an icon, then passes the rest to the five-parameter
 * ShowMessage. That method opens the form modally, owned by the given window when one is passed.
 * The helpers return true only for the positive button: OK for the single-button boxes and Yes for
 * the prompt.
 */
using BridaLio.Skins.Forms;
using System.Windows.Forms;

namespace BridaLio.Skins.Helpers
{
    /// <summary>
    /// MessageBox帮助类
    /// </summary>
    public static class MsgBoxHelper
    {
        #region public static bool ShowRemoteLogin(string message, IWin32Window owner = null)
        /// <summary>
        /// 显示异地登录提出的窗口
        /// </summary>
        /// <param name="message">内容</param>
        /// <param name="owner">所属窗体</param>
        public static bool ShowRemoteLogin(string message, IWin32Window owner = null)
        {
            // Uses the same single-OK layout as ShowMessage and differs only in its caption.
            return DialogResult.OK == ShowMessage(owner, message, "异地登录提醒", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }
        #endregion        

        #region public static bool ShowMessage(string message, IWin32Window owner = null)
        /// <summary>
        /// 显示消息提示框
        /// </summary>
        /// <param name="message">内容</param>
        /// <param name="owner">所属窗体</param>
        public static bool ShowMessage(string message, IWin32Window owner = null)
        {
            // The arguments start with owner, so this calls the five-parameter overload, not
            // itself.
            return DialogResult.OK == ShowMessage(owner, message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }
        #endregion        

        #region public static bool ShowWarning(string message, IWin32Window owner = null)
        /// <summary>
        /// 显示警告提示框
        /// </summary>
        /// <param name="message">内容</param>
        /// <param name="owner">所属窗体</param>
        public static bool ShowWarning(string message, IWin32Window owner = null)
        {
            // Warning boxes use the exclamation icon; LoadingHelper shows this box before
            // restarting on a login conflict.
            return DialogResult.OK == ShowMessage(owner, message, "警告", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        }
        #endregion        

        #region public static bool ShowError(string message, IWin32Window owner = null)
        /// <summary>
        /// 显示错误提示框
        /// </summary>
        /// <param name="message">内容</param>
        /// <param name="owner">所属窗体</param>
        public static bool ShowError(string message, IWin32Window owner = null)
        {
            return DialogResult.OK == ShowMessage(owner, message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Hand);
        }
        #endregion        

        #region public static bool ShowPrompt(string message, IWin32Window owner = null)
        /// <summary>
        /// 显示询问提示框
        /// </summary>
        /// <param name="message">内容</param>
        /// <param name="owner">所属窗体</param>
        public static bool ShowPrompt(string message, IWin32Window owner = null)
        {
            // Returns true only for Yes; No or any other result gives false, so callers can treat
            // the prompt as a yes/no confirmation.
            return DialogResult.Yes == ShowMessage(owner, message, "询问", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
        }
        #endregion

        #region public static DialogResult ShowMessage(IWin32Window owner, string message, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        /// <summary>
        /// 显示提示框
        /// </summary>
        /// <param name="owner">所属窗体</param>
        /// <param name="message">内容</param>
        /// <param name="caption">标题</param>
        /// <param name="buttons">按钮组合</param>
        /// <param name="icon">提示内容图片样式</param>
        public static DialogResult ShowMessage(IWin32Window owner, string message, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            // Both branches below assign the result, so None is only the initial value.
            DialogResult result = DialogResult.None;

            var msgForm = new FormMsgBox(message, caption, buttons, icon);
            // ShowDialog without an argument lets WinForms use the currently active window as
            // owner.
            if (owner != null)
            {
                result = msgForm.ShowDialog(owner);
            }
            else
            {
                result = msgForm.ShowDialog();
            }

            return result;
        }
        #endregion
    }
}
