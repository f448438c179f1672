/*
 * Holds the logged-in user's ResLogin in a static property and exposes its fields, above all the
 * access token that the BLL requests send. User must be assigned before any getter or Refresh
 * runs, since each of them dereferences it.
 */
using BridaLio.API;
using BridaLio.Models;
using System;
namespace BridaLio.BLL
{
    public static class AccountHelper
    {
        public static ResLogin User { get; set; }
        /// <summary>
        /// Copies profile and balance fields from a fresh query into the existing User object, so
        /// access_token and account_id stay as they were and references taken from GetUser see the
        /// update. A null result leaves User untouched.
        /// </summary>
        public static void Refresh()
        {
            var res = AccountBLL.Refresh();
            if (res == null) return;
            User.account_name = res.account_name;
            User.nickname = res.nickname;
            User.mobile = res.mobile;
            User.head_pic = res.head_pic;
            User.money_total = res.money_total;
            User.money_lock = res.money_lock;
            User.money_available = res.money_available;
            User.is_truename_verify = res.is_truename_verify;
            User.truename_status = res.truename_status;
            User.truename = res.truename;
            User.chid_no = res.chid_no;
        }
        public static int GetUserId()
        {
            return User.account_id;
        }

        public static string GetToken()
        {
            return User.access_token;
        }

        /// <summary>
        /// Falls back to the account name when the nickname is null or empty.
        /// </summary>
        public static string GetUserName()
        {
            string name = GetNickName();
            if (!string.IsNullOrEmpty(name))
            {
                return name;
            }
            return GetAccountName();
        }

        public static string GetAccountName()
        {
            return User.account_name;
        }

        public static string GetNickName()
        {
            return User.nickname;
        }

        /// <summary>
        /// Because &amp;&amp; binds tighter than ||, a match on account_name alone is enough. For
        /// example, nickname null, account_name "abc" and name "abc" give true.
        /// </summary>
        public static bool IsMe(this string name)
        {
            return User.nickname != null && User.nickname.Equals(name) || User.account_name.Equals(name);
        }

        public static string GetAvator()
        {
            return User.head_pic;
        }

        public static ResLogin GetUser()
        {
            return User;
        }

        public static string GetBalance()
        {
            return User.money_available;
        }

        public static string GetLockedAmount()
        {
            return User.money_lock;
        }
    }
}
