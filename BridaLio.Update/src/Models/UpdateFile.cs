/*
 * Describes one downloadable file as stored in Update.xml and builds its download URL and local
 * path. Path results are checked by EnsureWithinBase, so a relative uri cannot resolve outside the
 * target directory.
 */
using BridaLio.Tools;
using BridaLio.Update.Helpers;
using System;
using System.IO;
using System.Xml.Serialization;

namespace BridaLio.Update.Models
{
    public class UpdateFile
    {
        /// <summary>
        /// 服务器上的唯一文件名
        /// </summary>
        [XmlElement(ElementName = "name")]
        public string Name { get; set; }

        /// <summary>
        /// 文件当前的版本号
        /// </summary>
        [XmlElement(ElementName = "version")]
        public string Version { get; set; }

        /// <summary>
        /// 请求地址
        /// </summary>
        [XmlElement(ElementName = "uri")]
        public string RequestUri { get; set; }

        /// <summary>
        /// 下载文件大小
        /// </summary>
        [XmlElement(ElementName = "size")]
        public int Size { get; set; }


        /// <summary>
        /// 更新时间
        /// </summary>
        [XmlElement(ElementName = "lastupdatetime")]
        public string LastUpdateTime { get; set; }

        /// <summary>
        /// 获取下载地址
        /// </summary>
        public string GetDownloadUrl(string serviceUrl)
        {
            return string.Format("{0}/{1}",
                StringHelper.GetValue(serviceUrl, true).TrimEnd(ConfigEx.PATH_CHARS),
                StringHelper.GetValue(RequestUri, true).TrimStart(ConfigEx.PATH_CHARS));
        }

        /// <summary>
        /// 获取下载后的文件保存位置
        /// </summary>
        public string GetPath(string path)
        {
            string basePath = StringHelper.GetValue(path, true).TrimEnd(ConfigEx.PATH_CHARS);
            // Slashes at both ends of the uri are removed before joining with a backslash;
            // GetFullPath below builds the same string.
            string combined = string.Format("{0}\\{1}",
                basePath,
                StringHelper.GetValue(RequestUri, true).Trim(ConfigEx.PATH_CHARS));
            return EnsureWithinBase(basePath, combined);
        }

        public string GetFullPath(string path)
        {
            string basePath = StringHelper.GetValue(path, true).TrimEnd(ConfigEx.PATH_CHARS);
            string combined = string.Format("{0}\\{1}",
                basePath,
                StringHelper.GetValue(RequestUri, true).Trim(ConfigEx.PATH_CHARS));
            return EnsureWithinBase(basePath, combined);
        }

        /// <summary>
        /// Resolves both paths and throws unless the result lies under basePath. The trailing
        /// backslash on root keeps 'C:\App2\x' from passing for base 'C:\App'. For base 'C:\App'
        /// and uri '..\x.dll', the result resolves to 'C:\x.dll' and throws. An empty base is
        /// checked against the current drive root. The unresolved combined string is what gets
        /// returned.
        /// </summary>
        private static string EnsureWithinBase(string basePath, string combined)
        {
            string root = Path.GetFullPath((basePath.Length == 0 ? "\\" : basePath).TrimEnd(ConfigEx.PATH_CHARS) + "\\");
            string full = Path.GetFullPath(combined);
            if (!full.StartsWith(root, StringComparison.OrdinalIgnoreCase))
            {
                throw new InvalidOperationException("文件路径超出目标目录: " + combined);
            }
            return combined;
        }
    }
}
