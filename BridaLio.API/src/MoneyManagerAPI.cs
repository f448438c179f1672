/*
 * Wraps the finance endpoints: a real-name check, four paged log queries, recharge creation and
 * its status check, and withdrawal. The log queries share one shape: page and pagesize, a category
 * or status filter, an order number and a date range. Each log query parses into a ResList subtype
 * of matching rows. Every call except CashApply is a signed GET; CashApply posts, which keeps the
 * payment password out of the URL. A null return means the request or the parsing failed.
 */
using BridaLio.Models;
using System.Collections.Generic;

namespace BridaLio.API
{
    public class MoneyManagerAPI
    {
        /// <summary>
        /// 实名认证
        /// </summary>
        public static Base<object> ValidateTrueName(string token, string trueName, string idCard)
        {
            var parameters = new SortedDictionary<string, string>();
            // idCard is sent under chid_no, the same key UserInfo reads back.
            parameters.Add("true_name", trueName);
            parameters.Add("chid_no", idCard);
            var helper = new Helper<object>("/api/dailian/user/validate_truename", token);
            return helper.SendGetRequestWithSign(parameters);
        }

        /// <summary>
        /// 查询资金明细
        /// </summary>
        public static Base<ResMoneyInfo> QueryMoneyInfo(string token, int pageIndex, int pageSize, string category, string orderNo, string startDate, string endDate)
        {
            var parameters = new SortedDictionary<string, string>();
            // With pageIndex 1 and pageSize 20, the query carries page=1&pagesize=20. A null
            // category or date still goes out, as an empty value.
            parameters.Add("page", pageIndex.ToString());
            parameters.Add("pagesize", pageSize.ToString());
            parameters.Add("category", category);
            parameters.Add("order_no", orderNo);
            parameters.Add("start_date", startDate);
            parameters.Add("end_date", endDate);
            // The reply is a ResMoneyInfo page of MoneyRecord rows plus its change string.
            var helper = new Helper<ResMoneyInfo>("/api/dailian/finance/money_log", token);
            return helper.SendGetRequestWithSign(parameters);
        }

        /// <summary>
        /// 查询冻结明细
        /// </summary>
        public static Base<ResFreezeInfo> QueryFreezeInfo(string token, int pageIndex, int pageSize, string status, string orderNo, string startDate, string endDate)
        {
            var parameters = new SortedDictionary<string, string>();
            parameters.Add("page", pageIndex.ToString());
            parameters.Add("pagesize", pageSize.ToString());
            // This log filters by status instead of by category.
            parameters.Add("status", status);
            parameters.Add("order_no", orderNo);
            parameters.Add("start_date", startDate);
            parameters.Add("end_date", endDate);
            var helper = new Helper<ResFreezeInfo>("/api/dailian/finance/freeze_log", token);
            return helper.SendGetRequestWithSign(parameters);
        }

        /// <summary>
        /// 查询充值记录
        /// </summary>
        public static Base<ResRechargeInfo> QueryRechargeInfo(string token, int pageIndex, int pageSize, string status, string chargeNo, string startDate, string endDate)
        {
            var parameters = new SortedDictionary<string, string>();
            parameters.Add("page", pageIndex.ToString());
            parameters.Add("pagesize", pageSize.ToString());
            parameters.Add("status", status);
            // chargeNo is sent under order_no, the same key the other log queries use.
            parameters.Add("order_no", chargeNo);
            parameters.Add("start_date", startDate);
            parameters.Add("end_date", endDate);
            var helper = new Helper<ResRechargeInfo>("/api/dailian/finance/charge_log", token);
            return helper.SendGetRequestWithSign(parameters);
        }

        /// <summary>
        /// 查询提现记录
        /// </summary>
        public static Base<ResCashInfo> QueryCashInfo(string token, int pageIndex, int pageSize, string status, string orderNo, string startDate, string endDate)
        {
            var parameters = new SortedDictionary<string, string>();
            parameters.Add("page", pageIndex.ToString());
            parameters.Add("pagesize", pageSize.ToString());
            parameters.Add("status", status);
            parameters.Add("order_no", orderNo);
            parameters.Add("start_date", startDate);
            parameters.Add("end_date", endDate);
            var helper = new Helper<ResCashInfo>("/api/dailian/finance/cash_log", token);
            return helper.SendGetRequestWithSign(parameters);
        }

        /// <summary>
        /// 新增一条充值信息
        /// </summary>
        public static Base<RechargeInfoAdd> RechargeInfoAdd(string token, string type, decimal amount, string weappCode)
        {
            var parameters = new SortedDictionary<string, string>();
            parameters.Add("type", type);
            // decimal.ToString uses the current culture, so the separator in amount follows the
            // thread's culture; under some cultures 12.5 goes out as 12,5. The sign covers the
            // same text.
            parameters.Add("amount", amount.ToString());
            // weapp_code is passed through unchanged, and null goes out empty.
            parameters.Add("weapp_code", weappCode);
            var helper = new Helper<RechargeInfoAdd>("/api/dailian/finance/charge_create", token);
            // The reply data is a RechargeInfoAdd, whose order_no uses the same key that
            // QueryRechargeCheck sends.
            return helper.SendGetRequestWithSign(parameters);
        }

        /// <summary>
        /// 查询充值结果
        /// </summary>
        public static Base<RechargeCheck> QueryRechargeCheck(string token, string orderNo, string payType)
        {
            var parameters = new SortedDictionary<string, string>();
            parameters.Add("order_no", orderNo);
            // payType is forwarded as pay_type alongside the order number.
            parameters.Add("pay_type", payType);
            var helper = new Helper<RechargeCheck>("/api/dailian/finance/charge_check", token);
            return helper.SendGetRequestWithSign(parameters);
        }

        /// <summary>
        /// 申请提现
        /// </summary>
        public static Base<object> CashApply(string token, string bankId, decimal amount, string payPwd)
        {
            var parameters = new SortedDictionary<string, string>();
            // bankId is a string id, the same type as BankAccountInfo.id.
            parameters.Add("bank_id", bankId);
            parameters.Add("amount", amount.ToString());
            parameters.Add("pay_pwd", payPwd);
            // pay_pwd is paired with pwd_type plain, as in the account password calls.
            parameters.Add("pwd_type", "plain");
            var helper = new Helper<object>("/api/dailian/finance/cash_apply", token);
            // POST keeps the amount and payment password in the form body. A null return does not
            // show whether the server received the request.
            return helper.SendPostRequestWithSign(parameters);
        }
    }
}
