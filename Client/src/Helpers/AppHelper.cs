using System;
using System.IO;
using System.Xml.Serialization;

namespace Client.Helpers
{
    /// <summary>
    /// 本机设置，保存在用户应用数据目录下的一个 XML 文件中
    /// </summary>
    public class AppSettings
    {
        public string LolGamePath { get; set; }

        public string TgpClientPath { get; set; }
    }

    public static class AppHelper
    {
        private static readonly string _SettingsFile = Path.Combine(
            Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "BridaLio", "AppSettings.xml");

        /// <summary>
        /// 读取设置；还没有设置文件时为空设置
        /// </summary>
        public static AppSettings ReadAppSettings()
        {
            if (!File.Exists(_SettingsFile))
            {
                return new AppSettings();
            }
            using (var stream = File.OpenRead(_SettingsFile))
            {
                return (AppSettings)new XmlSerializer(typeof(AppSettings)).Deserialize(stream);
            }
        }

        public static void WriteAppSettings(AppSettings settings)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(_SettingsFile));
            using (var stream = File.Create(_SettingsFile))
            {
                new XmlSerializer(typeof(AppSettings)).Serialize(stream, settings);
            }
        }
    }
}
