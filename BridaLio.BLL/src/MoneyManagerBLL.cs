/*
 * Queries money, freeze, recharge and withdrawal records, and starts recharges and withdrawals
 * through MoneyManagerAPI with the current token. The paged queries return the response data or an
 * empty result object. The recharge methods always return an envelope and force status 1 with a
 * fallback message when the expected data is missing. CashApply returns an empty string on success
 * and an error text otherwise.
 */
using BridaLio.API;
using BridaLio.Models;
using BridaLio.Tools;

namespace BridaLio.BLL
{
    public class MoneyManagerBLL
    {
        /// <summary>
        /// This method takes the filter first and the page arguments later, but the API call gets
        /// pageIndex and pageSize right after the token; the other three queries reorder their
        /// arguments the same way.
        /// </summary>
        public static ResMoneyInfo QueryMoneyInfo(string category, string orderNo, int pageIndex, int pageSize, string startDate, string endDate)
        {
            var res = MoneyManagerAPI.QueryMoneyInfo(AccountHelper.GetToken(), pageIndex, pageSize, category, orderNo, startDate, endDate);
            if (res != null && res.data != null)
            {
                // The change value arrives on the envelope rather than inside data, so it is
                // copied onto the returned object to keep it available to the caller.
                res.data.change = res.change;
                return res.data;
            }

            return new ResMoneyInfo();
        }

        public static ResFreezeInfo QueryFreezeInfo(string status, string orderNo, int pageIndex, int pageSize, string startDate, string endDate)
        {
            var res = MoneyManagerAPI.QueryFreezeInfo(AccountHelper.GetToken(), pageIndex, pageSize, status, orderNo, startDate, endDate);
            if (res != null && res.data != null)
            {
                return res.data;
            }

            return new ResFreezeInfo();
        }

        public static ResRechargeInfo QueryRechargeInfo(string status, string charge_no, int pageIndex, int pageSize, string startDate, string endDate)
        {
            var res = MoneyManagerAPI.QueryRechargeInfo(AccountHelper.GetToken(), pageIndex, pageSize, status, charge_no, startDate, endDate);
            if (res != null && res.data != null)
            {
                return res.data;
            }

            return new ResRechargeInfo();
        }

        public static ResCashInfo QueryCashInfo(string status, string orderNo, int pageIndex, int pageSize, string startDate, string endDate)
        {
            var res = MoneyManagerAPI.QueryCashInfo(AccountHelper.GetToken(), pageIndex, pageSize, status, orderNo, startDate, endDate);
            if (res != null && res.data != null)
            {
                return res.data;
            }

            return new ResCashInfo();
        }

        /// <summary>
        /// Never returns null. With no response, a new envelope gets status 1 and the fallback
        /// text, and the second check then runs as well because data is null. A status 0 reply
        /// whose order_no fails StringHelper.IsValid is also turned into status 1.
        /// </summary>
        public static Base<RechargeInfoAdd> RechargeInfoAdd(string type, decimal amount, string weapp_code)
        {
            var res = MoneyManagerAPI.RechargeInfoAdd(AccountHelper.GetToken(), type, amount, weapp_code);
            if (res == null)
            {
                res = new Base<RechargeInfoAdd>();
                res.status = 1;
                res.message = "新增一条充值信息失败";
            }

            if (res.data == null || !StringHelper.IsValid(res.data.order_no))
            {

                res.status = 1;
                res.message = StringHelper.GetValue(res.message, "新增一条充值信息失败", true);
            }
            return res;
        }

        /// <summary>
        /// When data is present, the envelope is returned as received, whatever its status.
        /// Otherwise status becomes 1 and the message goes through GetValue with a not-found
        /// fallback.
        /// </summary>
        public static Base<RechargeCheck> RechargeCheck(string order_no, string pay_type)
        {
            var res = MoneyManagerAPI.QueryRechargeCheck(AccountHelper.GetToken(), order_no, pay_type);
            if (res != null && res.data != null)
            {
                return res;
            }
            if (res == null)
            {
                res = new Base<RechargeCheck>();
            }
            res.status = 1;
            res.message = StringHelper.GetValue(res.message, "未找到充值信息", true);
            return res;
        }

        /// <summary>
        /// Uses the same result rules as BankBLL.CreateCashAccount: a null argument, a null
        /// response and a non-zero status each give an error text, and success gives string.Empty.
        /// </summary>
        public static string CashApply(CashApplyAdd cashInfo)
        {
            if (cashInfo == null)
            {
                return "无效的参数";
            }
            var result = MoneyManagerAPI.CashApply(AccountHelper.GetToken(), cashInfo.bank_id, cashInfo.amount, cashInfo.pay_pwd);
            if (result == null || result.status != 0)
            {
                if (result == null)
                {
                    return "提交提现申请失败！";
                }
                result.message = StringHelper.GetValue(result.message, "提交提现申请失败！", true);
                return result.message;
            }
            return string.Empty;
        }
    }
}
