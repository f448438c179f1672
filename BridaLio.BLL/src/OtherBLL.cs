using BridaLio.API;
using BridaLio.Tools;

namespace BridaLio.BLL
{
    public class OtherBLL
    {
        /// <summary>
        /// 软件升级地址，没有时为空
        /// </summary>
        public static string GetUpdateUrl()
        {
            var res = OtherAPI.GetUpdateUrl();
            if (res != null && res.status == 0 && res.data != null)
            {
                return StringHelper.GetValue(res.data.url, true);
            }
            return string.Empty;
        }
    }
}
