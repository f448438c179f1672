/*
 * Wraps the platform's account endpoints as static calls. Each method copies its arguments into a
 * new sorted dictionary under the server's field names, builds a Helper typed to the expected
 * data, and returns the parsed Base response. It returns null when the request or the parsing
 * fails. Lookups and most updates use signed GET, which puts the arguments in the query string.
 * Login and the password changes use signed POST, which puts them in the form body. No state is
 * kept between calls, so the caller passes a token into each call that needs one.
 */
using BridaLio.Models;
using System.Collections.Generic;
using System.IO;

namespace BridaLio.API
{
    public class AccountAPI
    {
        /// <summary>
        /// 发送验证码
        /// </summary>
        public static Base<object> SendVerifyCode(string token, string type, string phoneNo)
        {
            // A new dictionary is built on every call because Helper writes access_token and sign
            // into it in place, and Add throws ArgumentException if the same key is added twice.
            var parameters = new SortedDictionary<string, string>();
            // A null type or phoneNo is accepted. Helper sends it as an empty value, so mobile=
            // appears in both the query string and the signed text.
            parameters.Add("type", type);
            parameters.Add("mobile", phoneNo);
            var helper = new Helper<object>("/api/dailian/account/send_code", token);
            return helper.SendGetRequestWithSign(parameters);
        }

        /// <summary>
        /// 校验验证码
        /// </summary>
        public static Base<ResVerifyCode> CheckVerifyCode(string token, string phoneNo, string verifyCode)
        {
            var parameters = new SortedDictionary<string, string>();
            parameters.Add("mobile", phoneNo);
            parameters.Add("code", verifyCode);
            var helper = new Helper<ResVerifyCode>("/api/dailian/account/check_code", token);
            // A wrong code is reported through the returned status and message. A null return
            // means the request or the JSON parsing failed, not that the code was rejected.
            return helper.SendGetRequestWithSign(parameters);
        }

        /// <summary>
        /// 登录
        /// </summary>
        public static Base<ResLogin> Login(string acct, string password, string macAddr)
        {
            var parameters = new SortedDictionary<string, string>();
            parameters.Add("account_name", acct);
            parameters.Add("password", password);
            parameters.Add("mac_addr", macAddr);
            // Every call here that sends a password pairs the unmodified password with pwd_type
            // set to plain.
            parameters.Add("pwd_type", "plain");
            // No token exists yet, so string.Empty is passed. Helper adds access_token only when
            // its token passes IsValid. The ResLogin reply has its own access_token field.
            var helper = new Helper<ResLogin>("/api/dailian/account/login", string.Empty);
            // POST keeps the account name, password and MAC address in the form body rather than
            // the URL, and the sign still covers all of them.
            return helper.SendPostRequestWithSign(parameters);
        }

        /// <summary>
        /// 验证码登录
        /// </summary>
        public static Base<ResLogin> LoginVerifyCode(string acct, string password, string macAddr, string code)
        {
            var parameters = new SortedDictionary<string, string>();
            parameters.Add("account_name", acct);
            parameters.Add("password", password);
            parameters.Add("mac_addr", macAddr);
            // The extra code key changes the sorted order and therefore the signature. The signed
            // text runs account_name, code, mac_addr, password, pwd_type.
            parameters.Add("code", code);
            parameters.Add("pwd_type", "plain");
            var helper = new Helper<ResLogin>("/api/dailian/account/login_code", string.Empty);
            return helper.SendPostRequestWithSign(parameters);
        }

        /// <summary>
        /// 查询登录日志
        /// </summary>
        public static Base<LoginLog> QueryLoginLog(string token, string startDate, string endDate, int pageIndex)
        {
            var parameters = new SortedDictionary<string, string>();
            // Both dates are passed through as given strings, and no format is checked on this
            // side.
            parameters.Add("start_date", startDate);
            parameters.Add("end_date", endDate);
            // pageIndex becomes its decimal text, so 2 is sent as page=2. The reply is a LoginLog
            // page holding Total, Current_num and a list of LoginLogItem.
            parameters.Add("page", pageIndex.ToString());
            var helper = new Helper<LoginLog>("/api/dailian/account/login_log", token);
            return helper.SendGetRequestWithSign(parameters);
        }

        /// <summary>
        /// 退出登录
        /// </summary>
        public static Base<object> Logout(string token)
        {
            // The empty dictionary still receives access_token (when the token is valid) and a
            // sign, so the request carries at most those two keys.
            var parameters = new SortedDictionary<string, string>();
            var helper = new Helper<object>("/api/dailian/account/logout", token);
            return helper.SendGetRequestWithSign(parameters);
        }

        /// <summary>
        /// 查询账户信息
        /// </summary>
        public static Base<UserInfo> Query(string token)
        {
            var parameters = new SortedDictionary<string, string>();
            // The reply is a UserInfo, and its balance fields stay as strings.
            var helper = new Helper<UserInfo>("/api/dailian/account/info", token);
            return helper.SendGetRequestWithSign(parameters);
        }

        /// <summary>
        /// 上传头像 image：文件内嵌 Image，filename：文件名
        /// </summary>
        public static Base<object> UpdateAvator(string token, string fileName, Stream image)
        {
            var parameters = new SortedDictionary<string, string>();
            // type=form is sent as a signed multipart field, together with filename, which
            // UploadFile adds itself. Adding filename here would make Add throw.
            parameters.Add("type", "form");
            var helper = new Helper<object>("/api/dailian/account/avatar", token);
            // The stream becomes the image part and is read from its current position. It is not
            // covered by the signature, and this code never disposes it.
            return helper.UploadFile(parameters, image, fileName);
        }

        /// <summary>
        /// 修改个人资料
        /// </summary>
        public static Base<object> UpdateProfile(string token, string nickname, string qq, string area, string signature)
        {
            var parameters = new SortedDictionary<string, string>();
            // All four fields are sent on every call, so a null one arrives as an empty value
            // rather than being left out.
            parameters.Add("nickname", nickname);
            parameters.Add("qq", qq);
            parameters.Add("area", area);
            parameters.Add("signature", signature);
            var helper = new Helper<object>("/api/dailian/account/profile", token);
            return helper.SendGetRequestWithSign(parameters);
        }

        /// <summary>
        /// 修改登录密码
        /// </summary>
        public static Base<object> UpdateLoginPassword(string token, string oldPass, string newPass)
        {
            var parameters = new SortedDictionary<string, string>();
            parameters.Add("old_pwd", oldPass);
            parameters.Add("new_pwd", newPass);
            parameters.Add("pwd_type", "plain");
            var helper = new Helper<object>("/api/dailian/account/login_pwd", token);
            // Signed POST keeps both passwords out of the URL.
            return helper.SendPostRequestWithSign(parameters);
        }

        /// <summary>
        /// 修改支付密码
        /// </summary>
        public static Base<object> UpdatePayPassword(string token, string oldPass, string newPass)
        {
            var parameters = new SortedDictionary<string, string>();
            parameters.Add("old_pwd", oldPass);
            parameters.Add("new_pwd", newPass);
            parameters.Add("pwd_type", "plain");
            var helper = new Helper<object>("/api/dailian/account/pay_pwd", token);
            // Same shape as UpdateLoginPassword; only the endpoint differs.
            return helper.SendPostRequestWithSign(parameters);
        }

        /// <summary>
        /// 设置支付密码
        /// </summary>
        public static Base<object> SetPayPassword(string token, string newPass)
        {
            var parameters = new SortedDictionary<string, string>();
            // Unlike UpdatePayPassword, no old_pwd is sent, only the new password with pwd_type
            // plain.
            parameters.Add("new_pwd", newPass);
            parameters.Add("pwd_type", "plain");
            var helper = new Helper<object>("/api/dailian/account/set_pay_pwd", token);
            return helper.SendPostRequestWithSign(parameters);
        }

        /// <summary>
        /// 取消支付密码
        /// </summary>
        public static Base<object> CancelPayPassword(string token, string verifyCode)
        {
            var parameters = new SortedDictionary<string, string>();
            parameters.Add("code", verifyCode);
            var helper = new Helper<object>("/api/dailian/account/cancel_pay_pwd", token);
            // Uses a verification code instead of a password and goes by GET, so the code travels
            // in the query string.
            return helper.SendGetRequestWithSign(parameters);
        }

        /// <summary>
        /// 意见反馈
        /// </summary>
        public static Base<object> AddFeedback(string token, string title, string content)
        {
            var parameters = new SortedDictionary<string, string>();
            // title and content are URL-encoded into the query, so long feedback makes a long URL.
            // The sign is computed over the raw, unencoded text.
            parameters.Add("title", title);
            parameters.Add("content", content);
            var helper = new Helper<object>("/api/dailian/account/feedback", token);
            return helper.SendGetRequestWithSign(parameters);
        }

        /// <summary>
        /// 绑定手机
        /// </summary>
        public static Base<object> BindPhone(string token, string phoneNo, string verifyCode)
        {
            var parameters = new SortedDictionary<string, string>();
            // Uses the same mobile and code field names as SendVerifyCode and CheckVerifyCode.
            parameters.Add("mobile", phoneNo);
            parameters.Add("code", verifyCode);
            var helper = new Helper<object>("/api/dailian/account/bind_mobile", token);
            return helper.SendGetRequestWithSign(parameters);
        }

        /// <summary>
        /// 解绑手机
        /// </summary>
        public static Base<object> UnbindPhone(string token, string verifyCode)
        {
            var parameters = new SortedDictionary<string, string>();
            // Only code and the token go to the server; the phone number is not sent.
            parameters.Add("code", verifyCode);
            var helper = new Helper<object>("/api/dailian/account/unbind_mobile", token);
            return helper.SendGetRequestWithSign(parameters);
        }
    }
}
