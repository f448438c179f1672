/*
 * A settings dialog that fills two path text boxes, one for League of Legends and one for TGP, and
 * saves them into the app settings. Each path can be filled from the registry by an auto-search
 * button, picked with a file dialog, or typed in by hand. The text boxes are the only shared
 * state: the search and browse handlers write them, and BtnOK_Click reads both when saving.
 */
using System;
using System.Data;
using System.Windows.Forms;
using BridaLio.Skins.Forms;
using BridaLio.Skins.Helpers;
using BridaLio.Tools;
using Microsoft.Win32;
using BridaLio.Models;
using Client.Helpers;
using System.IO;
namespace Client.Forms
{
    public partial class FormSetGameFile : FormTemplate
    {
        public FormSetGameFile() : base("设置游戏路径")
        {
            InitializeComponent();
            // Runs after InitializeComponent has set the 780x440 client size, so centering uses
            // the final window size.
            this.CenterToScreen();
        }

        #region 事件

        private void BtnAutoSearchLOL_Click(object sender, EventArgs e)
        {
            // Declared outside the try so the finally block can close the key on every path,
            // including when an exception is thrown.
            RegistryKey regHKCU = null;

            try
            {
                bool isSuccess = false;

                regHKCU = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\Tencent\LOL");

                if (regHKCU != null)
                {
                    // A value is read only when the key has no subkeys and at least one value; any
                    // other layout counts as not found.
                    if (regHKCU.SubKeyCount <= 0 && regHKCU.ValueCount > 0)
                    {
                        object regValue = regHKCU.GetValue("QQlogin");

                        if (regValue != null)
                        {
                            // The registry value is copied into the text box unchanged, without
                            // checking that the file exists.
                            this.txtLOLPath.Text = regValue.ToString();

                            isSuccess = true;
                        }
                    }
                }

                // The message appears when the key is missing, has subkeys, has no values, or
                // lacks the value.
                if (!isSuccess)
                {
                    MsgBoxHelper.ShowMessage("未发现英雄联盟游戏，请手动选择游戏路径。", null);
                }
            }
            finally
            {
                if (regHKCU != null)
                {
                    regHKCU.Close();
                }
            }
        }

        private void BtnBrowseLOLPath_Click(object sender, EventArgs e)
        {
            string initialDirectory = StringHelper.GetValue(this.txtLOLPath.Text, true);

            // When the current text passes this check, the dialog opens in that file's folder, for
            // example "C:\Games\lol.exe" opens in "C:\Games".
            if (StringHelper.IsValid(initialDirectory))
            {
                initialDirectory = Path.GetDirectoryName(initialDirectory);
            }

            // RestoreDirectory puts the process's current directory back after the dialog closes,
            // and Multiselect false means FileName holds the single chosen file.
            OpenFileDialog dialog = new OpenFileDialog()
            {
                InitialDirectory = initialDirectory,
                Title = "请选择游戏路径",
                Filter = "可执行文件(*.EXE)|*.EXE|All files(*.*)|*.*",
                RestoreDirectory = true,
                Multiselect = false
            };

            if (dialog.ShowDialog() == DialogResult.OK)
            {
                this.txtLOLPath.Text = dialog.FileName;
            }
        }

        private void BtnAutoSearchTGP_Click(object sender, EventArgs e)
        {
            RegistryKey regHKCR = null;

            try
            {
                bool isSuccess = false;

                regHKCR = Registry.ClassesRoot.OpenSubKey(@"wegame\DefaultIcon");

                if (regHKCR != null)
                {
                    if (regHKCR.SubKeyCount <= 0 && regHKCR.ValueCount > 0)
                    {
                        // The empty name reads the key's default, unnamed value.
                        object regValue = regHKCR.GetValue("");

                        if (regValue != null)
                        {
                            this.txtTGPPath.Text = regValue.ToString();

                            isSuccess = true;
                        }
                    }
                }

                if (!isSuccess)
                {
                    MsgBoxHelper.ShowMessage("未发现TGP，请手动选择游戏路径。", null);
                }
            }
            finally
            {
                if (regHKCR != null)
                {
                    regHKCR.Close();
                }
            }
        }

        private void BtnBrowseTGPPath_Click(object sender, EventArgs e)
        {
            string initialDirectory = StringHelper.GetValue(this.txtTGPPath.Text, true);

            if (StringHelper.IsValid(initialDirectory))
            {
                initialDirectory = Path.GetDirectoryName(initialDirectory);
            }

            OpenFileDialog dialog = new OpenFileDialog();

            dialog.InitialDirectory = initialDirectory;
            dialog.Title = "请选择游戏路径";
            dialog.Filter = "可执行文件(*.EXE)|*.EXE|All files(*.*)|*.*";
            dialog.RestoreDirectory = true;
            dialog.Multiselect = false;

            if (dialog.ShowDialog() == DialogResult.OK)
            {
                this.txtTGPPath.Text = dialog.FileName;
            }
        }

        private void BtnOK_Click(object sender, EventArgs e)
        {
            try
            {
                string lolPath = StringHelper.GetValue(this.txtLOLPath.Text, true);
                string tgpPath = StringHelper.GetValue(this.txtTGPPath.Text, true);

                // The settings are loaded first and only the two path fields are replaced, so
                // other stored settings are written back unchanged.
                AppSettings settings = AppHelper.ReadAppSettings();

                settings.LolGamePath = lolPath;
                settings.TgpClientPath = tgpPath;

                AppHelper.WriteAppSettings(settings);

                MsgBoxHelper.ShowMessage("保存游戏路径成功", null);

                // The form closes only after the write succeeds. If reading or writing throws, the
                // error text is shown and the form stays open with its input intact.
                this.Close();
            }
            catch (Exception ex)
            {
                MsgBoxHelper.ShowError(ex.Message, null);
            }
        }

        #endregion
    }
}
