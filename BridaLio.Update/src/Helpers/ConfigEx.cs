/*
 * Reads and writes Update.xml in the application's base directory, which records the files
 * currently installed. LoadConfig returns its deserialized contents. SaveConfig merges a partial
 * list into the file on disk instead of overwriting it: entries are matched by their name element,
 * then replaced, appended or removed depending on the tag.
 */
using BridaLio.Update.Models;
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml;
using System.Xml.Serialization;

namespace BridaLio.Update.Helpers
{
    public static class ConfigEx
    {
        public const string UPDATE_FILE = "Update.xml";
        public static readonly char[] PATH_CHARS = { '/', '\\' };

        /// <summary>
        /// Any failure, including a missing file, is swallowed and yields an empty UpdateFiles
        /// whose Files is null, which AutoUpdater treats as having no local list and downloads
        /// everything.
        /// </summary>
        public static UpdateFiles LoadConfig()
        {
            UpdateFiles uf = new UpdateFiles();
            try
            {
                string str = null;
                string filePath = GetConfigFile();
                // The text is read once only to detect a blank file, since deserializing empty
                // content would throw; the file is then reopened for the serializer.
                using (StreamReader sr = new StreamReader(filePath, Encoding.UTF8))
                {
                    str = sr.ReadToEnd();
                }

                if (string.IsNullOrWhiteSpace(str))
                {
                    return uf;
                }
                else
                {
                    using (FileStream fs = new FileStream(filePath, FileMode.Open, FileAccess.Read))
                    {
                        XmlSerializer xs = new XmlSerializer(typeof(UpdateFiles));
                        uf = (UpdateFiles)xs.Deserialize(fs);
                    }
                }
            }
            catch (Exception) { }
            return uf;
        }

        /// <summary>
        /// Returns true also when updateFiles is null, in which case nothing is written; any
        /// exception, such as an entry without a name element, returns false.
        /// </summary>
        public static bool SaveConfig(UpdateFiles updateFiles,string tag)
        {
            try
            {
                string str = null;
                if (updateFiles != null)
                {
                    // 生成一个XML文件
                    MemoryStream ms = new MemoryStream();
                    XmlSerializer xmlSerializ = new XmlSerializer(typeof(UpdateFiles));
                    try
                    {
                        xmlSerializ.Serialize(ms, updateFiles);
                    }
                    catch (InvalidOperationException)
                    {
                        throw;
                    }
                    // Rewinds the stream so the serialized bytes can be read back as text.
                    ms.Position = 0;
                    StreamReader sr = new StreamReader(ms);
                    str = sr.ReadToEnd();
                    sr.Dispose();
                    ms.Dispose();
                    
                    XmlDocument xmlNew = new XmlDocument();
                    xmlNew.LoadXml(str);
                    // Root of the new entries; each child is one File element.
                    XmlNode xmlX = xmlNew.SelectSingleNode("UpdateFiles");

                    string filePath = GetConfigFile();
                    XmlDocument xmlOld = new XmlDocument();
                    try
                    {
                        xmlOld.Load(filePath);
                    }
                    catch (Exception ex) when (ex is IOException || ex is XmlException)
                    {
                        // 本地列表缺失或损坏时从空列表开始
                        xmlOld.LoadXml("<UpdateFiles />");
                    }
                    XmlNode xmlY = xmlOld.SelectSingleNode("UpdateFiles");

                    foreach (XmlElement xeX in xmlX.ChildNodes)//遍历X的一级子节点
                    {
                        // 'upd_add' replaces the children of every entry with the same name, or
                        // appends the whole element if none matches; names compare
                        // case-sensitively here, unlike in AutoUpdater.
                        if (tag == "upd_add")
                        {
                            bool found = false;
                            foreach (XmlElement xeY in xmlY.ChildNodes)//遍历y的一级子节点
                            {
                                if (xeY["name"].InnerText.Equals(xeX["name"].InnerText))//y的文件名等于X的文件名
                                {
                                    found = true;
                                    xeY.RemoveAll();//Y节点的儿子节点值置空
                                    for (int i = xeX.ChildNodes.Count, n = 0; n < i; n++)//将X节点的儿子节点逐个赋值给Y节点
                                    {
                                        xeY.AppendChild(xmlOld.ImportNode(xeX.ChildNodes[n], true));//向y插入节点
                                    }
                                }
                            }
                            if (!found)
                            {
                                xmlY.AppendChild(xmlOld.ImportNode(xeX, true));
                            }
                        }
                        else if (tag == "del")
                        {
                            // 'del' removes each entry whose name matches; any other tag changes
                            // nothing, but the file is still rewritten.
                            foreach (XmlElement xeY in xmlY.ChildNodes)//遍历y的一级子节点
                            {
                                if (xeY["name"].InnerText.Equals(xeX["name"].InnerText))//y的文件名等于X的文件名
                                {
                                    xeY.ParentNode.RemoveChild(xeY);
                                }
                            }
                        }
                    }
                    // Writes over the original path, creating the file if loading it failed.
                    xmlOld.Save(filePath);
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        private static string GetConfigFile()
        {
            return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, UPDATE_FILE);
        }
    }
}
