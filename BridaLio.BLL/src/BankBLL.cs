/*
 * Lists, adds and deletes withdrawal bank accounts for the current token through BankAPI. Each
 * result becomes either a list or an error string that is empty on success.
 */
using BridaLio.API;
using BridaLio.Models;
using BridaLio.Tools;
using System.Collections.Generic;

namespace BridaLio.BLL
{
    public class BankBLL
    {
        /// <summary>
        /// Returns an empty list, never null, when the request fails or carries no data.
        /// </summary>
        public static List<BankAccountInfo> QueryCashAccountList()
        {
            var res = BankAPI.QueryCashAccountList(AccountHelper.GetToken());
            if (res != null && res.data != null)
            {
                return res.data;
            }
            return new List<BankAccountInfo>();
        }

        /// <summary>
        /// A null argument is rejected before any request. A null response gives a fixed failure
        /// text, and a non-zero status gives the server message, with that same text as the
        /// fallback.
        /// </summary>
        public static string CreateCashAccount(BankAccountInfo bankInfo)
        {
            if (bankInfo == null)
            {
                return "无效的参数";
            }
            var result = BankAPI.CreateCashAccount(AccountHelper.GetToken(), bankInfo.bank_account, bankInfo.bank_true_name, bankInfo.bank_type);
            if (result == null || result.status != 0)
            {
                if (result == null)
                {
                    return "添加提现账户失败！";
                }
                result.message = StringHelper.GetValue(result.message, "添加提现账户失败！", true);
                return result.message;
            }
            return string.Empty;
        }

        /// <summary>
        /// Uses the same result rules as CreateCashAccount, with a null or empty id rejected up
        /// front.
        /// </summary>
        public static string DeleteCashAccount(string id)
        {
            if (string.IsNullOrEmpty(id))
            {
                return "无效的参数";
            }
            var result = BankAPI.DeleteCashAccount(AccountHelper.GetToken(), id);
            if (result == null || result.status != 0)
            {
                if (result == null)
                {
                    return "删除提现账户失败！";
                }
                result.message = StringHelper.GetValue(result.message, "删除提现账户失败！", true);
                return result.message;
            }
            return string.Empty;
        }
    }
}
