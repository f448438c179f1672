/*
 * Keeps the pay password in a static field for the whole process. GetPayPassword shows
 * FormPayPassword only while IsValid rejects the stored value. CheckIsPwdError empties the field
 * when a server message mentions the pay password, so the next call prompts again.
 */
using BridaLio.Tools;
using Client.Forms;
using System.Windows.Forms;

namespace Client.Helpers
{
    /// <summary>
    /// 支付密码在本次运行中只询问一次，服务器提示支付密码错误时再重新询问
    /// </summary>
    public static class PayPwdHelper
    {
        private static string _PayPassword = string.Empty;

        /// <summary>
        /// 取得支付密码；取消输入时为空
        /// </summary>
        public static string GetPayPassword()
        {
            if (!_PayPassword.IsValid())
            {
                using (var form = new FormPayPassword())
                {
                    if (form.ShowDialog() == DialogResult.OK)
                    {
                        // Only an OK result stores the password. Cancelling leaves the field as it
                        // was, so an empty string is returned and the next call shows the dialog
                        // again.
                        _PayPassword = form.Password;
                    }
                }
            }
            return _PayPassword;
        }

        public static void CheckIsPwdError(string message)
        {
            if (message.GetValue(true).Contains("支付密码"))
            {
                _PayPassword = string.Empty;
            }
        }
    }
}
