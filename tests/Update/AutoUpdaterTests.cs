/*
 * Runs AutoUpdater.Update against the stub's update folder, with the local update list at
 * ConfigEx.UPDATE_FILE in the test base folder. Reset writes that list with chosen entries and
 * removes the files and folders that earlier runs created, so each test starts from a known disk
 * state. Run answers FormConfirm and FormMsgBox from a 100 ms WinForms timer, which ticks while
 * the dialogs pump messages, and records what it saw. Names reads the list back after a run so the
 * test can compare it with the remote files.
 */
using BridaLio.Skins.Controls;
using BridaLio.Skins.Forms;
using BridaLio.Tools;
using BridaLio.Update;
using BridaLio.Update.Helpers;
using BridaLio.Update.Models;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Windows.Forms;
using Xunit;

namespace BridaLio.Tests.Update
{
    /// <summary>
    /// The update run against the stub server's update folder, its dialogs answered from a timer.
    /// </summary>
    [Collection("stub")]
    public class AutoUpdaterTests
    {
        private static readonly string Base = AppDomain.CurrentDomain.BaseDirectory;
        private static readonly string Local = Path.Combine(Base, ConfigEx.UPDATE_FILE);
        /// <summary>
        /// These are the files the stub's Update.xml lists, in its order.
        /// </summary>
        private static readonly string[] Listed = { "readme.txt", "data/notice.txt" };
        /// <summary>
        /// This timestamp goes into each hand-written local entry.
        /// </summary>
        private const string Time = "<lastupdatetime>2024-05-01 10:00:00</lastupdatetime>";

        [Fact]
        public void FirstRunDownloadsEveryListedFileAndSecondRunFindsNothing()
        {
            Reset("");
            var seen = new List<string>();
            // The empty local list makes every remote file new. The run shows the confirm dialog
            // and then one message box.
            Assert.True(Run(true, seen));
            Assert.Equal(new[] { "FormConfirm", "即将删除旧版本文件。" }, seen);
            var web = new WebClient();
            foreach (var name in Listed)
            {
                Assert.Equal(web.DownloadData(Constants.HOST + "update/" + name), File.ReadAllBytes(Path.Combine(Base, name)));
            }
            Assert.Equal(Listed, Names());

            // Nothing has changed remotely, so Update returns false without opening any dialog,
            // and seen stays at two.
            Assert.False(Run(true, seen));
            Assert.Equal(2, seen.Count);
        }

        [Fact]
        public void FileNoLongerListedIsDeletedWithItsEmptyFolder()
        {
            // lost/x.txt is listed locally, but its folder is already gone.
            Reset("<File><name>readme.txt</name><uri>readme.txt</uri>" + Time + "</File><File><name>old/gone.txt</name><uri>old/gone.txt</uri>" + Time + "</File><File><name>lost/x.txt</name><uri>lost/x.txt</uri>" + Time + "</File>");
            // Only old/gone.txt exists on disk. The run must remove it along with the now-empty
            // old folder, and must not fail on lost/x.txt, whose folder is missing.
            Directory.CreateDirectory(Path.Combine(Base, "old"));
            File.WriteAllText(Path.Combine(Base, "old", "gone.txt"), "x");
            Assert.True(Run(true, new List<string>()));
            Assert.False(Directory.Exists(Path.Combine(Base, "old")));
            Assert.True(File.Exists(Path.Combine(Base, "data", "notice.txt")));
            Assert.Equal(Listed, Names());
        }

        [Fact]
        public void MissingLocalListIsWrittenAnew()
        {
            Reset("");
            File.Delete(Local);
            // Without a local list the run still succeeds and writes a new one.
            Assert.True(Run(true, new List<string>()));
            Assert.Equal(Listed, Names());
        }

        [Fact]
        public void CancelChangesNothing()
        {
            Reset("");
            string before = File.ReadAllText(Local);
            var seen = new List<string>();
            // Cancel returns false after only the confirm dialog. No files are fetched, and the
            // local list stays the same byte for byte.
            Assert.False(Run(false, seen));
            Assert.Equal(new[] { "FormConfirm" }, seen);
            Assert.False(File.Exists(Path.Combine(Base, "readme.txt")));
            Assert.False(Directory.Exists(Path.Combine(Base, "data")));
            Assert.Equal(before, File.ReadAllText(Local));
        }

        [Fact]
        public void RemotePathLeavingTheProgramFolderIsRefused()
        {
            // The ".." segments would resolve outside Base, so GetPath throws instead of returning
            // the path.
            Assert.Throws<InvalidOperationException>(() => new UpdateFile { RequestUri = "..\\..\\x" }.GetPath(Base));
        }

        private static void Reset(string files)
        {
            // The list starts with only the given File entries, so an empty argument makes every
            // remote file look new.
            File.WriteAllText(Local, "<?xml version=\"1.0\" encoding=\"utf-8\"?>\r\n<UpdateFiles>\r\n" + files + "</UpdateFiles>\r\n");
            File.Delete(Path.Combine(Base, "readme.txt"));
            foreach (var dir in new[] { "data", "old" })
            {
                // data and old are removed recursively, because a previous run or test may have
                // left them.
                if (Directory.Exists(Path.Combine(Base, dir)))
                {
                    Directory.Delete(Path.Combine(Base, dir), true);
                }
            }
        }

        private static string[] Names()
        {
            return ConfigEx.LoadConfig().Files.Select(f => f.Name).ToArray();
        }

        /// <summary>
        /// Runs Update(), answering FormConfirm with OK or Cancel and a message box with its button;
        /// seen gets "FormConfirm" or the box's text.
        /// </summary>
        private static bool Run(bool confirm, List<string> seen)
        {
            var answered = new HashSet<Form>();
            using (var timer = new Timer { Interval = 100 })
            {
                timer.Tick += (s, e) =>
                {
                    foreach (var form in Application.OpenForms.OfType<Form>().Where(f => f.Visible && (f is FormConfirm || f is FormMsgBox)).ToList())
                    {
                        // A dialog stays in OpenForms until it closes, so one that was already
                        // answered is skipped on later ticks.
                        if (!answered.Add(form))
                        {
                            continue;
                        }
                        var box = form as FormMsgBox;
                        seen.Add(box == null ? "FormConfirm" : box.Content);
                        // FormConfirm is answered with its accept or cancel button, and a message
                        // box with its third button control.
                        if (box == null)
                        {
                            (confirm ? form.AcceptButton : form.CancelButton).PerformClick();
                        }
                        else
                        {
                            ((ButtonControl)box.panelMiddle.Controls["btn3rd"]).Button.PerformClick();
                        }
                    }
                };
                timer.Start();
                // Update runs on this thread, and the timer fires only while a dialog pumps
                // messages. The timer is disposed once Update returns.
                return new AutoUpdater().Update();
            }
        }
    }
}
