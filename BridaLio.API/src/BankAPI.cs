/*
 * Lists, adds and deletes the account's withdrawal accounts through signed GET calls to the bank
 * endpoints. Each call returns the parsed Base response, or null when the request or the parsing
 * fails.
 */
using BridaLio.Models;
using System.Collections.Generic;

namespace BridaLio.API
{
    public class BankAPI
    {
        /// <summary>
        /// 查询提现账户
        /// </summary>
        public static Base<List<BankAccountInfo>> QueryCashAccountList(string token)
        {
            var parameters = new SortedDictionary<string, string>();
            // The data must be a bare JSON array to bind to List<BankAccountInfo>; it is not a
            // ResList page.
            var helper = new Helper<List<BankAccountInfo>>("/api/dailian/bank/lists", token);
            return helper.SendGetRequestWithSign(parameters);
        }

        /// <summary>
        /// 添加提现账户
        /// </summary>
        public static Base<object> CreateCashAccount(string token, string bankAccount, string bankTrueName, string bankType)
        {
            var parameters = new SortedDictionary<string, string>();
            // These keys match BankAccountInfo's property names.
            parameters.Add("bank_account", bankAccount);
            parameters.Add("bank_true_name", bankTrueName);
            parameters.Add("bank_type", bankType);
            var helper = new Helper<object>("/api/dailian/bank/create", token);
            return helper.SendGetRequestWithSign(parameters);
        }

        /// <summary>
        /// 删除提现账户
        /// </summary>
        public static Base<object> DeleteCashAccount(string token, string id)
        {
            var parameters = new SortedDictionary<string, string>();
            // id is the string id taken from BankAccountInfo, passed back unchanged.
            parameters.Add("id", id);
            var helper = new Helper<object>("/api/dailian/bank/delete", token);
            return helper.SendGetRequestWithSign(parameters);
        }
    }
}
