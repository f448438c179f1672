/*
 * Wraps the account calls of the API layer: each method reads the session token from
 * AccountHelper, forwards its arguments and reduces the response envelope. Commands return a
 * string through PackageResult, which is empty on success and an error text otherwise. Queries
 * hand back the envelope's data or a fallback. The login calls and SendVerifyCodeWithoutToken take
 * no token, so they can run before AccountHelper.User is set. Every other method reads
 * User.access_token and needs User assigned first.
 */
using BridaLio.API;
using BridaLio.Models;
using BridaLio.Tools;
using System.IO;

namespace BridaLio.BLL
{
    public class AccountBLL
    {
        public static string SendVerifyCode(string type, string phoneNo)
        {
            return PackageResult(AccountAPI.SendVerifyCode(AccountHelper.GetToken(), type, phoneNo));
        }

        /// <summary>
        /// Passes an empty string where the token goes, so AccountHelper.User is never read here.
        /// </summary>
        public static string SendVerifyCodeWithoutToken(string type, string phoneNo)
        {
            return PackageResult(AccountAPI.SendVerifyCode("", type, phoneNo));
        }

        /// <summary>
        /// Returns the verify_code field straight from the response data, without PackageResult, so
        /// the caller gets the server's value rather than an error text.
        /// </summary>
        public static string CheckVerifyCode(string phoneNo, string verifyCode)
        {
            return AccountAPI.CheckVerifyCode(AccountHelper.GetToken(), phoneNo, verifyCode).data.verify_code;
        }

        /// <summary>
        /// A null or empty name or ID number returns a fixed error text without any request, and
        /// the check itself goes through MoneyManagerAPI, not AccountAPI.
        /// </summary>
        public static string ValidateTrueName(string true_name, string iDCard)
        {
            if (string.IsNullOrEmpty(true_name) || string.IsNullOrEmpty(iDCard))
            {
                return "无效的参数";
            }
            return PackageResult(MoneyManagerAPI.ValidateTrueName(AccountHelper.GetToken(), true_name, iDCard));
        }

        /// <summary>
        /// Returns the whole envelope unchanged, and the ResLogin it carries is the type that
        /// AccountHelper.User holds.
        /// </summary>
        public static Base<ResLogin> Login(string acct, string password, string macAddr)
        {
            return AccountAPI.Login(acct, password, macAddr);
        }

        public static Base<ResLogin> LoginVerifyCode(string acct, string password, string macAddr, string code)
        {
            return AccountAPI.LoginVerifyCode(acct, password, macAddr, code);
        }

        /// <summary>
        /// A missing response or missing data yields an empty LoginLog rather than null.
        /// </summary>
        public static LoginLog QueryLoginLog(string startDate, string endDate, int pageIndex)
        {
            var res = AccountAPI.QueryLoginLog(AccountHelper.GetToken(), startDate, endDate, pageIndex);
            if (res != null && res.data != null)
            {
                return res.data;
            }
            return new LoginLog();
        }

        public static Base<object> Logout()
        {
            return AccountAPI.Logout(AccountHelper.GetToken());
        }

        /// <summary>
        /// Yields null when either the response or its data is missing, and AccountHelper.Refresh
        /// treats that null as nothing to copy.
        /// </summary>
        public static UserInfo Refresh()
        {
            var res = AccountAPI.Query(AccountHelper.GetToken());
            if (res != null && res.data != null)
            {
                return res.data;
            }

            return null;
        }

        public static UserInfo Query()
        {
            var res = AccountAPI.Query(AccountHelper.GetToken());
            if (res != null)
            {
                return res.data;
            }
            return null;
        }

        public static string UpdateAvator(string fileName, Stream image)
        {
            return PackageResult(AccountAPI.UpdateAvator(AccountHelper.GetToken(), fileName, image));
        }

        public static string UpdateProfile(string nickname, string qq, string area, string signature)
        {
            return PackageResult(AccountAPI.UpdateProfile(AccountHelper.GetToken(), nickname, qq, area, signature));
        }

        public static string UpdateLoginPassword(string oldPass, string newPass)
        {
            return PackageResult(AccountAPI.UpdateLoginPassword(AccountHelper.GetToken(), oldPass, newPass));
        }

        public static string UpdatePayPassword(string oldPass, string newPass)
        {
            return PackageResult(AccountAPI.UpdatePayPassword(AccountHelper.GetToken(), oldPass, newPass));
        }

        public static string SetPayPassword(string newPass)
        {
            return PackageResult(AccountAPI.SetPayPassword(AccountHelper.GetToken(), newPass));
        }

        public static string CancelPayPassword(string verifyCode)
        {
            return PackageResult(AccountAPI.CancelPayPassword(AccountHelper.GetToken(), verifyCode));
        }

        public static string AddFeedback(string title, string content)
        {
            return PackageResult(AccountAPI.AddFeedback(AccountHelper.GetToken(), title, content));
        }

        /// <summary>
        /// Turns an envelope into the string convention used across the BLL classes: a fixed
        /// unknown-error text when there is no response, string.Empty for status 0, and otherwise
        /// the server message passed through StringHelper.GetValue. Example: status 0 gives "",
        /// while status 3 gives the result of GetValue on its message.
        /// </summary>
        public static string PackageResult(Base<object> res)
        {
            if (res == null)
            {
                return "未知错误";
            }

            if (res.status == 0)
            {
                return string.Empty;
            }
            return StringHelper.GetValue(res.message, true);
        }


        public static string BindPhoneNo(string phoneNo, string verifyCode)
        {
            return PackageResult(AccountAPI.BindPhone(AccountHelper.GetToken(), phoneNo, verifyCode));
        }

        public static string UnbindPhoneNo(string verifyCode)
        {
            return PackageResult(AccountAPI.UnbindPhone(AccountHelper.GetToken(), verifyCode));
        }
    }
}
