/*
 * Calls the double endpoints: browsing the hall, listing, sending, cancelling and applying to
 * invitations for an order, and exchanging messages tied to an apply id. Every call is a signed
 * GET built the same way, with a new sorted dictionary handed to a Helper typed to the reply. Each
 * returns the parsed Base response, or null when the request or the parsing fails.
 */
using BridaLio.Models;
using System.Collections.Generic;

namespace BridaLio.API
{
    public class DoubleAPI
    {
        /// <summary>
        /// 查询双排大厅
        /// </summary>
        public static Base<ResDoubleHall> GetDoubleList(string token, string orderNo, bool isOnline, string keyword, string startDan, string endDan, int pageIndex, int pageSize)
        {
            var parameters = new SortedDictionary<string, string>();
            parameters.Add("order_no", orderNo);
            // The flag becomes "1" or "0". With pageIndex 1 and pageSize 20, the query holds
            // page=1 and pagesize=20.
            parameters.Add("is_online", isOnline ? "1" : "0");
            // Filters left null are still sent, as empty values such as kw=, and the sign covers
            // them that way.
            parameters.Add("kw", keyword);
            parameters.Add("dan_start", startDan);
            parameters.Add("dan_end", endDan);
            parameters.Add("page", pageIndex.ToString());
            parameters.Add("pagesize", pageSize.ToString());
            var helper = new Helper<ResDoubleHall>("/api/dailian/double/hall", token);
            // The hall page is a ResDoubleHall, which is a ResList of Order.
            return helper.SendGetRequestWithSign(parameters);
        }

        /// <summary>
        /// 查询订单的双排申请
        /// </summary>
        public static Base<List<ResDoubleDetail>> GetDoulbeDetail(string token, string orderNo)
        {
            var parameters = new SortedDictionary<string, string>();
            parameters.Add("order_no", orderNo);
            // The data is a JSON array of ResDoubleDetail rather than a paged list.
            var helper = new Helper<List<ResDoubleDetail>>("/api/dailian/double/detail", token);
            return helper.SendGetRequestWithSign(parameters);
        }

        /// <summary>
        /// 发起双排邀请
        /// </summary>
        public static Base<object> SubmitInvite(string token, string orderNo, string content)
        {
            var parameters = new SortedDictionary<string, string>();
            parameters.Add("order_no", orderNo);
            // content is free text that is URL-encoded in the query, while the sign uses it
            // unencoded.
            parameters.Add("content", content);
            var helper = new Helper<object>("/api/dailian/double/invite", token);
            return helper.SendGetRequestWithSign(parameters);
        }

        /// <summary>
        /// 取消双排邀请
        /// </summary>
        public static Base<object> CancelInvite(string token, string orderNo)
        {
            var parameters = new SortedDictionary<string, string>();
            parameters.Add("order_no", orderNo);
            // Only the order number identifies which invitation to cancel.
            var helper = new Helper<object>("/api/dailian/double/cancel_invite", token);
            return helper.SendGetRequestWithSign(parameters);
        }

        /// <summary>
        /// 申请双排
        /// </summary>
        public static Base<object> ApplyInvite(string token, string myOrderNo, string otherOrderNo, string content)
        {
            var parameters = new SortedDictionary<string, string>();
            // myOrderNo goes out as order_no and otherOrderNo as other_order_no, so swapping the
            // two arguments changes which order applies.
            parameters.Add("order_no", myOrderNo);
            parameters.Add("other_order_no", otherOrderNo);
            parameters.Add("content", content);
            var helper = new Helper<object>("/api/dailian/double/apply", token);
            return helper.SendGetRequestWithSign(parameters);
        }

        /// <summary>
        /// 查询双排消息
        /// </summary>
        public static Base<List<ResDoubleMsg>> GetMessages(string token, int applyID)
        {
            var parameters = new SortedDictionary<string, string>();
            // applyID is an int here but a long in SendMsg and SendRoleName. ToString gives plain
            // decimal digits either way, so 42 becomes "42".
            parameters.Add("apply_id", applyID.ToString());
            var helper = new Helper<List<ResDoubleMsg>>("/api/dailian/double/message_list", token);
            return helper.SendGetRequestWithSign(parameters);
        }

        /// <summary>
        /// 发送双排消息
        /// </summary>
        public static Base<object> SendMsg(string token, long applyID, string content)
        {
            var parameters = new SortedDictionary<string, string>();
            parameters.Add("apply_id", applyID.ToString());
            parameters.Add("content", content);
            var helper = new Helper<object>("/api/dailian/double/message_create", token);
            // The reply carries no data, so callers check status and message, or null.
            return helper.SendGetRequestWithSign(parameters);
        }

        /// <summary>
        /// 发送角色名称
        /// </summary>
        public static Base<object> SendRoleName(string token, long applyID)
        {
            var parameters = new SortedDictionary<string, string>();
            // Only apply_id is sent; no role name is passed by this call.
            parameters.Add("apply_id", applyID.ToString());
            var helper = new Helper<object>("/api/dailian/double/send_role", token);
            return helper.SendGetRequestWithSign(parameters);
        }
    }
}
