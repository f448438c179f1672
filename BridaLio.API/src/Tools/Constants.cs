using System.Configuration;
using System.Drawing;

namespace BridaLio.Tools
{
    public static class Constants
    {
        public static readonly Color COLOR_BG = Color.FromArgb(0, 132, 255);

        public static readonly Color COLOR_BG_HOVER = Color.FromArgb(51, 157, 255);

        public static readonly Color COLOR_BG_DARK_GRAY = Color.FromArgb(171, 171, 171);

        /// <summary>
        /// 平台服务器地址，取自运行程序配置的 Host，以 / 结尾
        /// </summary>
        public static readonly string HOST = ConfigurationManager.AppSettings["Host"].GetValue(true).TrimEnd('/') + "/";

        public static readonly string PROJECT_NAME = ConfigurationManager.AppSettings["ProjectName"].GetValue(false);
    }
}
