/*
 * Checks a server for changed files and applies them after the user confirms. The constructor
 * loads the local file list through ConfigEx. Update downloads the remote list and compares the
 * two lists by file name and timestamp. It deletes local files the server no longer lists, then
 * passes the remaining changes to FormProgress for download. Each step writes its result back to
 * the local list through ConfigEx.SaveConfig, and the return value tells the caller whether a
 * restart is needed.
 */
using BridaLio.BLL;
using BridaLio.Skins.Helpers;
using BridaLio.Tools;
using BridaLio.Update.Helpers;
using BridaLio.Update.Models;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Xml.Serialization;

namespace BridaLio.Update
{
    public class AutoUpdater
    {
        private static readonly char[] _Seperators = { '.' };

        /// <summary>
        /// Becomes true once a file is deleted or a download completes, and is what Update returns.
        /// </summary>
        private bool _NeedRestart = false;
        private UpdateFiles _Update = null;

        public AutoUpdater()
        {
            _Update = ConfigEx.LoadConfig();
        }

        public bool Update()
        {
            string url = OtherBLL.GetUpdateUrl();
            if (!url.IsValid())
            {
                return false;
            }
            string updateFile = url.TrimEnd(ConfigEx.PATH_CHARS) + "/" + ConfigEx.UPDATE_FILE;
            WebClient wc = new WebClient();
            string content = wc.DownloadString(updateFile);
            if (!content.IsValid())
            {
                return false;
            }

            XmlSerializer serializer = new XmlSerializer(typeof(UpdateFiles));
            StringReader stringReader = new StringReader(content);
            UpdateFiles remoteUpdates = serializer.Deserialize(stringReader) as UpdateFiles;
            if (remoteUpdates == null || remoteUpdates.Files == null)
            {
                return false;
            }

            List<UpdateFile> tobeUpdatedList = new List<UpdateFile>();
            List<UpdateFile> tobeDeletedList = new List<UpdateFile>();
            if (_Update == null || _Update.Files == null || !_Update.Files.Any())
            {
                tobeUpdatedList.AddRange(remoteUpdates.Files);
            }
            else
            {
                foreach (var localFile in _Update.Files)
                {
                    // Names match ignoring case; a local entry with no remote match is queued for
                    // deletion.
                    var remoteFile = remoteUpdates.Files.FirstOrDefault(x => String.Compare(x.Name, localFile.Name, true) == 0);
                    if (remoteFile == null)
                    {
                        tobeDeletedList.Add(localFile);
                        continue;
                    }
                    if (IsUpperVersion(remoteFile.LastUpdateTime, localFile.LastUpdateTime))
                    {
                        tobeUpdatedList.Add(remoteFile);
                    }
                    // Matched entries are removed from the remote list, so what remains afterwards
                    // are files new on the server, which are added as downloads below.
                    remoteUpdates.Files.Remove(remoteFile);
                }

                if (remoteUpdates.Files.Any())
                {
                    tobeUpdatedList.AddRange(remoteUpdates.Files);
                }
            }
            if (!tobeUpdatedList.Any() && !tobeDeletedList.Any())
            {
                return false;
            }

            FormConfirm fc = new FormConfirm();
            if (fc.ShowDialog() != System.Windows.Forms.DialogResult.OK)
            {
                return false;
            }

            foreach (var del in tobeDeletedList)
            {
                _NeedRestart = true;

                string filePath = del.GetFullPath(AppDomain.CurrentDomain.BaseDirectory);
                if (File.Exists(filePath))
                {
                    File.Delete(filePath);
                }
                DelParent(filePath);
                // Saved with tag 'del', so SaveConfig drops these names from Update.xml on disk.
                _Update.Files = tobeDeletedList;
                ConfigEx.SaveConfig(_Update, "del");
            }

            FormProgress fp = new FormProgress(url, tobeUpdatedList);
            if (fp.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                // Only a completed download merges its entries into Update.xml; deletions saved
                // above persist either way.
                _Update.Files = tobeUpdatedList;
                ConfigEx.SaveConfig(_Update, "upd_add");
                _NeedRestart = true;
            }
            if(_NeedRestart)
                MsgBoxHelper.ShowMessage("即将删除旧版本文件。");
            return _NeedRestart;
        }

        /// <summary>
        /// Deletes the parent folder if it has no files or subfolders, then repeats for that
        /// folder's parent, stopping at the first folder that still has content.
        /// </summary>
        private void DelParent(string filePath)
        {
            string parentpath = Directory.GetParent(filePath).FullName;
            if (Directory.Exists(parentpath) && Directory.GetDirectories(parentpath).Length == 0 && Directory.GetFiles(parentpath).Length == 0)
            {
                if (Directory.Exists(parentpath))
                    Directory.Delete(parentpath);
                DelParent(parentpath);
            }
        }

        /// <summary>
        /// Any difference in the parsed times, earlier or later, counts as an update; a non-empty
        /// string that does not parse throws FormatException.
        /// </summary>
        private bool IsUpperVersion(string remoteUpdateTime, string localUpdateTime)
        {
            DateTime remoteTime = Convert.ToDateTime(remoteUpdateTime);
            DateTime localTime = Convert.ToDateTime(localUpdateTime);
            if (remoteTime != localTime)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Splits on dots and drops empty pieces, so '1..2' yields two numbers; an invalid string
        /// yields an empty list.
        /// </summary>
        private List<int> GetSubVersions(string version)
        {
            if (!version.IsValid())
            {
                return new List<int>();
            }
            return version.Split(_Seperators, StringSplitOptions.RemoveEmptyEntries).Select(x => x.ToInt32()).ToList();
        }
    }
}
