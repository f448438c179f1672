/*
 * Forwards requests about pairing orders, invitations and chat messages to DoubleAPI with the
 * current token. The three queries return the response data, or an empty object or list when the
 * response or its data is missing, so they never return null. Any non-zero status counts as
 * failure, and each string-returning method supplies its own fallback text to
 * StringHelper.GetValue.
 */
using BridaLio.API;
using BridaLio.Models;
using BridaLio.Tools;
using System.Collections.Generic;

namespace BridaLio.BLL
{
    /// <summary>
    /// The send and invite methods return an empty string on success, else the server's message or
    /// a fixed text, also when no response came.
    /// </summary>
    public class DoubleBLL
    {
        /// <summary>
        /// The filter and paging arguments go to DoubleAPI unchanged and in the same order, after
        /// the token.
        /// </summary>
        public static ResDoubleHall GetDoubleList(string orderNo, bool isOnline, string keyword, string startDan, string endDan, int pageIndex, int pageSize)
        {
            var res = DoubleAPI.GetDoubleList(AccountHelper.GetToken(), orderNo, isOnline, keyword, startDan, endDan, pageIndex, pageSize);
            if (res != null && res.data != null)
            {
                return res.data;
            }
            return new ResDoubleHall();
        }

        public static List<ResDoubleDetail> GetDoulbeDetail(string orderNo)
        {
            var res = DoubleAPI.GetDoulbeDetail(AccountHelper.GetToken(), orderNo);
            if (res != null && res.data != null)
            {
                return res.data;
            }
            return new List<ResDoubleDetail>();
        }



        /// <summary>
        /// res?.message yields null when no response came, so GetValue then has only the fallback
        /// text to use.
        /// </summary>
        public static string SubmitInvite(string orderNo, string content)
        {
            var res = DoubleAPI.SubmitInvite(AccountHelper.GetToken(), orderNo, content);
            if (res == null || res.status != 0)
            {
                return StringHelper.GetValue(res?.message, "发起邀请失败", true);
            }

            return string.Empty;
        }

        public static string CancelInvite(string orderNo)
        {
            var res = DoubleAPI.CancelInvite(AccountHelper.GetToken(), orderNo);
            if (res == null || res.status != 0)
            {
                return StringHelper.GetValue(res?.message, "发起邀请失败", true);
            }

            return string.Empty;
        }

        public static string ApplyInvite(string myOrderNo, string otherOrderNo, string content)
        {
            var res = DoubleAPI.ApplyInvite(AccountHelper.GetToken(), myOrderNo, otherOrderNo, content);
            if (res == null || res.status != 0)
            {
                return StringHelper.GetValue(res?.message, "发起邀请失败", true);
            }

            return string.Empty;
        }

        /// <summary>
        /// An empty list stands for both no messages and a failed request, and the two cannot be
        /// told apart here.
        /// </summary>
        public static List<ResDoubleMsg> GetMessages(int applyID)
        {
            var res = DoubleAPI.GetMessages(AccountHelper.GetToken(), applyID);
            if (res != null && res.data != null)
            {
                return res.data;
            }
            return new List<ResDoubleMsg>();
        }

        /// <summary>
        /// A response with status 0 counts as sent, whatever data it carries.
        /// </summary>
        public static string SendMsg(long applyID, string content)
        {
            var res = DoubleAPI.SendMsg(AccountHelper.GetToken(), applyID, content);
            if (res == null || res.status != 0)
            {
                return StringHelper.GetValue(res?.message, "发送消息失败", true);
            }
            return string.Empty;
        }

        public static string SendRoleName(long applyID)
        {
            var res = DoubleAPI.SendRoleName(AccountHelper.GetToken(), applyID);
            if (res == null || res.status != 0)
            {
                return StringHelper.GetValue(res?.message, "发送角色名称失败", true);
            }
            return string.Empty;
        }
    }
}
