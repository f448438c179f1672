using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace ApiServer
{
    /// <summary>
    /// 账号、实名、公告、升级地址、系统信息
    /// </summary>
    public partial class StubServer
    {
        private readonly Dictionary<string, string> _Codes = new Dictionary<string, string>();
        private readonly List<Rec> _LoginLog = new List<Rec>(), _Feedback = new List<Rec>(), _News = new List<Rec>();
        private readonly Random _Random = new Random();

        private void MapAccount()
        {
            Map("/account/login", r => Login(r, false), true);
            Map("/account/login_code", r => Login(r, true), true);
            Map("/account/send_code", r =>
            {
                string mobile = r.Need("mobile", "手机号");
                Check(Regex.IsMatch(mobile, "^1\\d{10}$"), "手机号格式不正确");
                _Codes[mobile] = _Random.Next(100000, 1000000).ToString();
                Console.WriteLine("短信验证码 {0}：{1}", mobile, _Codes[mobile]);
                return null;
            }, true);
            // 只在替身里有：读出最近发往某手机的验证码，相当于收短信
            MapTest("sms", r =>
            {
                string code;
                Check(_Codes.TryGetValue(r["mobile"], out code), "没有发往该手机的验证码");
                return new { mobile = r["mobile"], code };
            });
            Map("/account/check_code", r =>
            {
                CheckCode(r.Need("mobile", "手机号"), r["code"]);
                return new { verify_code = r["code"] };
            });
            Map("/account/login_log", r => Page(_LoginLog.Where(x => x.I("owner") == r.Me.Id && InDays(x, r, "start_date", "end_date")).Reverse(), r));
            Map("/account/logout", r => r.Me.Token = null);
            Map("/account/info", r => Info(r.Me));
            Map("/account/avatar", r => r.Me.Avatar = Save(r, "avatar"));
            Map("/account/profile", r =>
            {
                r.Me.Nick = r.Need("nickname", "昵称");
                r.Me.Qq = r["qq"];
                r.Me.Area = r["area"];
                r.Me.Signature = r["signature"];
                return Info(r.Me);
            });
            Map("/account/login_pwd", r =>
            {
                Check(r["old_pwd"] == r.Me.Pwd, "原登录密码错误");
                r.Me.Pwd = r.Need("new_pwd", "新密码");
                return null;
            });
            Map("/account/pay_pwd", r =>
            {
                Check(r["old_pwd"] == r.Me.PayPwd, "原支付密码错误");
                r.Me.PayPwd = r.Need("new_pwd", "新支付密码");
                return null;
            });
            Map("/account/set_pay_pwd", r =>
            {
                Check(r.Me.PayPwd == "", "已设置支付密码，请使用修改支付密码");
                r.Me.PayPwd = r.Need("new_pwd", "支付密码");
                return null;
            });
            Map("/account/cancel_pay_pwd", r =>
            {
                CheckCode(r.Me.Mobile, r["code"]);
                r.Me.PayPwd = "";
                return null;
            });
            Map("/account/feedback", r => Add(_Feedback, r, "title", "标题", "content", "内容"));
            Map("/account/bind_mobile", r =>
            {
                string mobile = r.Need("mobile", "手机号");
                CheckCode(mobile, r["code"]);
                Check(!_Accounts.Any(a => a.Mobile == mobile && a != r.Me), "该手机号已绑定其他账号");
                return r.Me.Mobile = mobile;
            });
            Map("/account/unbind_mobile", r =>
            {
                Check(r.Me.Mobile != "", "尚未绑定手机");
                CheckCode(r.Me.Mobile, r["code"]);
                return r.Me.Mobile = "";
            });
            Map("/account/bind_client", r => r.Me.ClientId = r.Need("client_id", "客户端ID"));
            Map("/user/validate_truename", r =>
            {
                Check(Regex.IsMatch(r.Need("chid_no", "身份证号"), "^\\d{17}[\\dXx]$"), "身份证号格式不正确");
                r.Me.TrueName = r.Need("true_name", "真实姓名");
                r.Me.ChidNo = r["chid_no"];
                r.Me.TrueStatus = 1;
                return Info(r.Me);
            });
            Map("/user/validate_chid", r =>
            {
                string pic = Save(r, "chid");
                r.Me.TrueStatus = 2;
                return new { pic };
            });
            Map("/support", r => Page(_News.AsEnumerable().Reverse(), r));
            Map("/pc/upgrade_url", r => new { url = HOST + "/update/" }, true);
            Map("/system_info", r => new { deal_hours = 24, server_time = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") }, true);
        }

        private object Login(Req r, bool withCode)
        {
            var a = _Accounts.FirstOrDefault(x => x.Name == r.Need("account_name", "账号"));
            Check(a != null && a.Pwd == r.Need("password", "密码"), "账号或密码错误");
            if (withCode) CheckCode(a.Mobile, r["code"]);
            // 同一账号再次登录，旧令牌作废，持有它的一方会收到 1002
            if (a.Token != null) _Replaced.Add(a.Token);
            a.Token = Guid.NewGuid().ToString("N");
            _LoginLog.Add(new Rec { { "owner", a.Id }, { "ip", r.Ip }, { "mac_addr", r["mac_addr"] }, { "created_at", Now() } });
            return Info(a);
        }

        private object Info(Account a)
        {
            return new
            {
                account_id = a.Id, access_token = a.Token, account_name = a.Name, nickname = a.Nick, mobile = a.Mobile, head_pic = a.Avatar,
                money_total = (a.Money + a.Lock).ToString("0.00"), money_lock = a.Lock.ToString("0.00"), money_available = a.Money.ToString("0.00"),
                is_truename_verify = a.TrueName == "" ? 0 : 1, truename_status = a.TrueStatus, truename = a.TrueName, chid_no = a.ChidNo, qq = a.Qq, area = a.Area, signature = a.Signature,
            };
        }

        private void CheckCode(string mobile, string code)
        {
            string sent;
            Check(code != "" && _Codes.TryGetValue(mobile ?? "", out sent) && sent == code, "验证码错误");
        }

        private void MapTest(string name, Func<Req, object> api)
        {
            _Api["/stub/test/" + name] = api;
            _Public.Add("/stub/test/" + name);
        }

        private Account Acc(int id)
        {
            return _Accounts.FirstOrDefault(a => a.Id == id);
        }
    }
}
