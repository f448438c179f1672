/*
 * Checks the game path settings. FormSetGameFile's automatic search reads the LOL path from a
 * CurrentUser key and the wegame path from a ClassesRoot default value. OK saves both paths to
 * AppSettings.xml, and PanelSettingsGame loads, refills and saves them. The finally block removes
 * the registry keys and puts back the settings file as it was before, or deletes it.
 */
using BridaLio.Skins.Controls;
using BridaLio.Tests.Skins;
using Client.Forms;
using Client.Helpers;
using Client.Panels;
using Microsoft.Win32;
using System;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace BridaLio.Tests.Client
{
    public class GamePathTests
    {
        /// <summary>
        /// Lol is under CurrentUser and is read through its QQlogin value. Tgp is under ClassesRoot
        /// and is read through its default value.
        /// </summary>
        private const string Lol = @"SOFTWARE\Tencent\LOL", Tgp = @"wegame\DefaultIcon";

        /// <summary>
        /// Mono keeps the registry in files: CurrentUser under ~/.mono/registry, ClassesRoot under
        /// /etc/mono/registry (writable by root, as CI runs). The keys and the settings file the test
        /// writes are removed after it.
        /// </summary>
        [Fact]
        public void AutomaticSearchReadsTheRegistryAndTheSettingsAreSavedAndReadBack()
        {
            string file = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "BridaLio", "AppSettings.xml");
            // The existing settings file's bytes are kept so the finally block can restore them.
            byte[] before = File.Exists(file) ? File.ReadAllBytes(file) : null;
            try
            {
                var form = new FormSetGameFile();
                form.Show();
                var searchLol = Ui.Field<Button>(form, "btnAutoSearchLOL");
                // With the key gone, the search finds nothing and asks for a manual path. The
                // false argument means a missing key does not throw.
                Registry.CurrentUser.DeleteSubKeyTree(Lol, false);
                Assert.Equal(new[] { "未发现英雄联盟游戏，请手动选择游戏路径。" }, Dialogs.Answer(searchLol.PerformClick));

                using (var key = Registry.CurrentUser.CreateSubKey(Lol))
                {
                    key.SetValue("QQlogin", "/games/lol/Client.exe");
                }
                using (var key = Registry.ClassesRoot.CreateSubKey(Tgp))
                {
                    // An empty name sets the key's default value.
                    key.SetValue("", "/games/wegame/wegame.exe");
                }
                Assert.Empty(Dialogs.Answer(searchLol.PerformClick));
                Assert.Empty(Dialogs.Answer(Ui.Field<Button>(form, "btnAutoSearchTGP").PerformClick));
                // OK saves both paths, confirms with a box and closes the form. The saved file is
                // then read back.
                Assert.Equal(new[] { "保存游戏路径成功" }, Dialogs.Answer(Ui.Field<ButtonControl>(form, "btnOK").Button.PerformClick));
                Assert.False(form.Visible);
                Assert.Equal("/games/lol/Client.exe", AppHelper.ReadAppSettings().LolGamePath);
                Assert.Equal("/games/wegame/wegame.exe", AppHelper.ReadAppSettings().TgpClientPath);

                var panel = new PanelSettingsGame();
                panel.Show();
                var tgp = Ui.Field<TextBox>(panel, "txtTGPPath");
                Assert.Equal("/games/wegame/wegame.exe", tgp.Text);
                // Clearing the LOL box and searching fills it again from the registry, with no
                // message.
                Ui.Field<TextBox>(panel, "txtLOLPath").Text = "";
                Assert.Empty(Dialogs.Answer(Ui.Field<Button>(panel, "btnAutoSearchLOL").PerformClick));
                tgp.Text = "/opt/wegame/wegame.exe";
                // After an edit and a save, a new panel shows the saved LOL path and the edited
                // wegame path.
                Assert.Equal("", panel.SaveSettings());
                panel.Close();
                panel = new PanelSettingsGame();
                panel.Show();
                Assert.Equal("/games/lol/Client.exe", Ui.Field<TextBox>(panel, "txtLOLPath").Text);
                Assert.Equal("/opt/wegame/wegame.exe", Ui.Field<TextBox>(panel, "txtTGPPath").Text);
                panel.Close();
            }
            finally
            {
                // The whole Tencent tree is removed, so the LOL key and its parent go too.
                Registry.CurrentUser.DeleteSubKeyTree(@"SOFTWARE\Tencent", false);
                Registry.ClassesRoot.DeleteSubKeyTree("wegame", false);
                if (before != null)
                {
                    File.WriteAllBytes(file, before);
                }
                else
                {
                    File.Delete(file);
                }
            }
        }
    }
}
