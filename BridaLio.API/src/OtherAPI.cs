/*
 * Fetches app-wide data (announcements, upgrade info, system info) and binds a client id, each
 * through a fresh Helper.
 */
using BridaLio.Models;
using System.Collections.Generic;

namespace BridaLio.API
{
    public class OtherAPI
    {
        /// <summary>
        /// 获取公告
        /// </summary>
        public static Base<ResNews> GetAnnounce(string token)
        {
            var parameters = new SortedDictionary<string, string>();
            // Only the token is sent; the parameter set is empty.
            var helper = new Helper<ResNews>("/api/dailian/support", token);
            return helper.SendGetRequestWithSign(parameters);
        }

        /// <summary>
        /// 获取软件升级信息
        /// </summary>
        public static Base<UpdateUrl> GetUpdateUrl()
        {
            var parameters = new SortedDictionary<string, string>();
            // Passes string.Empty as the token and is the only call in either class that uses
            // SendGetRequestWithoutSign.
            var helper = new Helper<UpdateUrl>("/api/dailian/pc/upgrade_url", string.Empty);
            return helper.SendGetRequestWithoutSign(parameters);
        }

        /// <summary>
        /// 获取处理期限
        /// </summary>
        public static Base<SystemInfo> GetSystemInfo()
        {
            var parameters = new SortedDictionary<string, string>();
            // Also passes no token, yet still goes through the signed GET.
            var helper = new Helper<SystemInfo>("/api/dailian/system_info", string.Empty);
            return helper.SendGetRequestWithSign(parameters);
        }

        /// <summary>
        /// 绑定客户端ID
        /// </summary>
        public static Base<object> BindClientID(string token, string clientId)
        {
            var parameters = new SortedDictionary<string, string>();
            // The client id is sent as given under client_id.
            parameters.Add("client_id", clientId);
            var helper = new Helper<object>("/api/dailian/account/bind_client", token);
            return helper.SendGetRequestWithSign(parameters);
        }
    }
}
