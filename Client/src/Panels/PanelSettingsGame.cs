/*
 * A borderless WinForms page that edits two executable paths, one for the game and one for the TGP
 * client, and stores them through AppHelper's app settings. The Load event calls LoadSettings,
 * which fills both boxes and records their values as baselines. The auto-search buttons fill a box
 * from a registry value, and the browse buttons fill it from a file dialog. SaveSettings writes
 * only when a box differs from its baseline, and ReLoad throws away edits by loading again.
 * Nothing is stored until a caller invokes SaveSettings.
 */
using Client.Helpers;
using BridaLio.BLL;
using BridaLio.Models;
using BridaLio.Skins.Helpers;
using BridaLio.Tools;
using Microsoft.Win32;
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace Client.Panels {
    /// <summary>
    /// Implements ISettings through LoadSettings, SaveSettings and ReLoad; the controls themselves
    /// only change the text boxes.
    /// </summary>
    public class PanelSettingsGame : Form, Client.Helpers.ISettings {
        private Label label1;
        private Label label2;
        private System.Windows.Forms.Label lblTips;
        private Button btnAutoSearchLOL;
        private Button btnAutoSearchTGP;
        private Button btnBrowseLOLPath;
        private Button btnBrowseTGPPath;
        private Client.Controls.TextBoxControl txtTGPPath;
        private Client.Controls.TextBoxControl txtLOLPath;
        private Client.Controls.TextBoxControl txtMessage;
        /// <summary>
        /// Baselines compared with string.Equals, which is ordinal and case-sensitive, so
        /// "D:\Game\a.exe" against "d:\game\a.exe" counts as a change.
        /// </summary>
        private string _OrgLolPath = string.Empty;
        private string _OrgTgpPath = string.Empty;
        private System.ComponentModel.IContainer components = null;

        public PanelSettingsGame() {
             InitializeComponent();
        }

        private void PanelGameSettings_Load(object sender, EventArgs e) {
            LoadSettings();
        }

        private void BtnAutoSearchLOL_Click(object sender, EventArgs e) {
            // Declared outside the try so the finally block can close the key even when reading it
            // throws.
            RegistryKey localKey = null;
            try {
                bool hasLocal = false;
                // OpenSubKey opens the key read-only and returns null when the key is absent,
                // which leads to the not-found prompt.
                localKey = Registry.CurrentUser.OpenSubKey("SOFTWARE\\Tencent\\LOL");
                if (localKey != null) {
                    // Only a key with no subkeys and at least one value is read; anything else
                    // counts as not found and shows the manual-selection prompt.
                    if (localKey.SubKeyCount <= 0 && localKey.ValueCount > 0) {
                        object regValue = localKey.GetValue("QQlogin");
                        if (regValue != null) {
                            // The registry text is put into the box exactly as stored.
                            txtLOLPath.Text = regValue.ToString();
                           hasLocal = true;
                        }
                    }
                }

                // Also reached when the key qualifies but has no QQlogin value; in every not-found
                // case the box keeps its previous text.
                if (hasLocal == false) {
                    BridaLio.Skins.Helpers.MsgBoxHelper.ShowMessage("未发现英雄联盟游戏，请手动选择游戏路径。");
                }
            } finally {
                if (localKey != null)
                    localKey.Close();
            }
        }

        private void BtnBrowseLOLPath_Click(object sender, EventArgs e) {
            string path = StringHelper.GetValue(txtLOLPath.Text, true);
            // Opens the dialog in the folder holding the current executable; a path that is not
            // valid is passed to the dialog unchanged.
            if (StringHelper.IsValid(path)) {
                // For example, "D:\Game\Client.exe" gives "D:\Game".
                path = System.IO.Path.GetDirectoryName(path);
            }

            OpenFileDialog dialog = new System.Windows.Forms.OpenFileDialog();
            dialog.InitialDirectory = path;
            dialog.Title = "请选择游戏路径";
            dialog.Filter = "可执行文件(*.EXE)|*.EXE|All files(*.*)|*.*";
            // Restores the process working directory after the dialog closes.
            dialog.RestoreDirectory = true;
            dialog.Multiselect = false;

            // Only OK replaces the box text; cancelling leaves the current path untouched.
            if (dialog.ShowDialog() == DialogResult.OK) {
               txtLOLPath.Text = dialog.FileName;
            }
        }

        private void BtnAutoSearchTGP_Click(object sender, EventArgs e) {
            RegistryKey classesKey = null;
            try {
                bool hasKey = false;
                // Looks under HKEY_CLASSES_ROOT and applies the same subkey and value-count test
                // as the game search.
                classesKey = Registry.ClassesRoot.OpenSubKey("wegame\\DefaultIcon");
                if (classesKey != null) {
                    if (classesKey.SubKeyCount <= 0 && classesKey.ValueCount > 0) {
                        // An empty name reads the key's default value.
                        object regValue = classesKey.GetValue("");
                        if (regValue != null) {
                          txtTGPPath.Text = regValue.ToString();
                            hasKey = true;
                        }
                    }
                }

                if (hasKey == false) {
                    BridaLio.Skins.Helpers.MsgBoxHelper.ShowMessage("未发现TGP，请手动选择游戏路径。");
                }
            } finally {
                if (classesKey != null)
                    classesKey.Close();
            }
        }

        private void BtnBrowseTGPPath_Click(object sender, EventArgs e) {
            // Same flow as BtnBrowseLOLPath_Click, with the dialog set up by an object
            // initializer.
            string path = StringHelper.GetValue(txtTGPPath.Text, true);
            if (StringHelper.IsValid(path)) {
                path = System.IO.Path.GetDirectoryName(path);
            }

            OpenFileDialog dialog = new System.Windows.Forms.OpenFileDialog() {
                InitialDirectory = path,
                Title = "请选择游戏路径",
                Filter = "可执行文件(*.EXE)|*.EXE|All files(*.*)|*.*",
                RestoreDirectory = true,
                Multiselect = false
            };

            if (dialog.ShowDialog() == DialogResult.OK) {
               txtTGPPath.Text = dialog.FileName;
            }
        }

        /***********************************************************/
        /// <summary>
        /// Load base settings.
        /// </summary>
        public void LoadSettings() {
            var cfg = AppHelper.ReadAppSettings();
            if (cfg != null) {
               // These baselines are what SaveSettings compares against; when no settings are
               // returned, the boxes and baselines keep their previous values.
               txtLOLPath.Text = _OrgLolPath = StringHelper.GetValue(cfg.LolGamePath, true);
               txtTGPPath.Text = _OrgTgpPath = StringHelper.GetValue(cfg.TgpClientPath, true);
            }
        }

        /// <summary>
        /// Save base settings.
        /// </summary>
        public string SaveSettings() {
            // Returns an empty string both when nothing changed and after a successful write, and
            // the exception message otherwise, so callers treat any non-empty result as the
            // failure text.
            try {
                bool changed = false;
                string lolPath = StringHelper.GetValue(txtLOLPath.Text, true);
                changed |= !(lolPath.Equals(_OrgLolPath));
                string tgpPath = StringHelper.GetValue(txtTGPPath.Text, true);
                changed |= !(tgpPath.Equals(_OrgTgpPath));

                // The write happens only when a path differs from the value recorded by
                // LoadSettings.
                if (changed == false) return string.Empty;

                // The settings are read again so fields this page does not set are written back as
                // they were.
                var cfg = AppHelper.ReadAppSettings();
                // If the second read returns null, this assignment throws, and the catch turns
                // that into a returned message.
                cfg.LolGamePath = lolPath;
                cfg.TgpClientPath = tgpPath;
                // The baselines are not updated here, so saving the same edited values again
                // writes them again until LoadSettings or ReLoad runs.
                AppHelper.WriteAppSettings(cfg);
                return string.Empty;
            } catch (Exception ex) {
                // Exceptions from reading, writing or normalising the paths all end here, leaving
                // the boxes as edited.
                return ex.Message;
            }
        }

        /// <summary>
        /// Reload settings.
        /// </summary>
        public void ReLoad() {
            // Discards unsaved edits and resets the change baselines.
            LoadSettings();
        }

        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls. The tab order runs game box 1, its auto-search 2 and browse 3, then
        /// TGP box 4, auto-search 5 and browse 6. The hint box is disabled, so its text cannot be
        /// edited. Load is wired last so LoadSettings runs when the form first shows.
        /// </summary>
        private void InitializeComponent() {
            label1 = new Label();
            label2 = new Label();
            lblTips = new Label();
            btnAutoSearchLOL = new Button();
            btnAutoSearchTGP = new Button();
            btnBrowseLOLPath = new Button();
            btnBrowseTGPPath = new Button();
            txtTGPPath = new Client.Controls.TextBoxControl();
            txtLOLPath = new Client.Controls.TextBoxControl();
            txtMessage = new Client.Controls.TextBoxControl();
            this.SuspendLayout();
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            label1.ForeColor = Color.FromArgb(163, 171, 210);
            label1.Location = new Point(70, 57);
            label1.Margin = new Padding(2, 0, 2, 0);
            label1.Name = "label1";
            label1.Size = new Size(68, 17);
            label1.TabIndex = 0;
            label1.Text = "英雄联盟：";
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            label2.ForeColor = Color.FromArgb(163, 171, 210);
            label2.Location = new Point(71, 111);
            label2.Margin = new Padding(2, 0, 2, 0);
            label2.Name = "label2";
            label2.Size = new Size(67, 17);
            label2.TabIndex = 124;
            label2.Text = "TGP助手：";
            // 
            // lblTips
            // 
            lblTips.AutoSize = true;
            lblTips.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            lblTips.ForeColor = Color.FromArgb(163, 171, 210);
            lblTips.Location = new Point(70, 163);
            lblTips.Name = "lblTips";
            lblTips.Size = new Size(68, 17);
            lblTips.TabIndex = 128;
            lblTips.Text = "温馨提示：";
            // 
            // btnAutoSearchLOL
            // 
            btnAutoSearchLOL.BackColor = Color.FromArgb(176, 183, 220);
            btnAutoSearchLOL.FlatAppearance.BorderSize = 0;
            btnAutoSearchLOL.FlatStyle = FlatStyle.Flat;
            btnAutoSearchLOL.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            btnAutoSearchLOL.ForeColor = Color.White;
            btnAutoSearchLOL.Location = new Point(402, 54);
            btnAutoSearchLOL.Margin = new Padding(5, 21, 0, 0);
            btnAutoSearchLOL.Name = "btnAutoSearchLOL";
            btnAutoSearchLOL.Size = new Size(72, 24);
            btnAutoSearchLOL.TabIndex = 2;
            btnAutoSearchLOL.Text = "自动搜索";
            btnAutoSearchLOL.UseVisualStyleBackColor = false;
            btnAutoSearchLOL.Click += new EventHandler(BtnAutoSearchLOL_Click);
            // 
            // btnAutoSearchTGP
            // 
            btnAutoSearchTGP.BackColor = Color.FromArgb(176, 183, 220);
            btnAutoSearchTGP.FlatAppearance.BorderSize = 0;
            btnAutoSearchTGP.FlatStyle = FlatStyle.Flat;
            btnAutoSearchTGP.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            btnAutoSearchTGP.ForeColor = Color.White;
            btnAutoSearchTGP.Location = new Point(402, 108);
            btnAutoSearchTGP.Margin = new Padding(5, 21, 0, 0);
            btnAutoSearchTGP.Name = "btnAutoSearchTGP";
            btnAutoSearchTGP.Size = new Size(72, 24);
            btnAutoSearchTGP.TabIndex = 5;
            btnAutoSearchTGP.Text = "自动搜索";
            btnAutoSearchTGP.UseVisualStyleBackColor = false;
            btnAutoSearchTGP.Click += new EventHandler(BtnAutoSearchTGP_Click);
            // 
            // btnBrowseLOLPath
            // 
            btnBrowseLOLPath.BackColor = Color.FromArgb(176, 183, 220);
            btnBrowseLOLPath.FlatAppearance.BorderSize = 0;
            btnBrowseLOLPath.FlatStyle = FlatStyle.Flat;
            btnBrowseLOLPath.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            btnBrowseLOLPath.ForeColor = Color.White;
            btnBrowseLOLPath.Location = new Point(490, 54);
            btnBrowseLOLPath.Margin = new Padding(5, 21, 0, 0);
            btnBrowseLOLPath.Name = "btnBrowseLOLPath";
            btnBrowseLOLPath.Size = new Size(72, 24);
            btnBrowseLOLPath.TabIndex = 3;
            btnBrowseLOLPath.Text = "浏览文件";
            btnBrowseLOLPath.UseVisualStyleBackColor = false;
            btnBrowseLOLPath.Click += new EventHandler(BtnBrowseLOLPath_Click);
            // 
            // btnBrowseTGPPath
            // 
            btnBrowseTGPPath.BackColor = Color.FromArgb(176, 183, 220);
            btnBrowseTGPPath.FlatAppearance.BorderSize = 0;
            btnBrowseTGPPath.FlatStyle = FlatStyle.Flat;
            btnBrowseTGPPath.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            btnBrowseTGPPath.ForeColor = Color.White;
            btnBrowseTGPPath.Location = new Point(490, 108);
            btnBrowseTGPPath.Margin = new Padding(5, 21, 0, 0);
            btnBrowseTGPPath.Name = "btnBrowseTGPPath";
            btnBrowseTGPPath.Size = new Size(72, 24);
            btnBrowseTGPPath.TabIndex = 6;
            btnBrowseTGPPath.Text = "浏览文件";
            btnBrowseTGPPath.UseVisualStyleBackColor = false;
            btnBrowseTGPPath.Click += new EventHandler(BtnBrowseTGPPath_Click);
            // 
            // txtTGPPath
            // 
            txtTGPPath.BackColor = Color.FromArgb(244, 246, 250);
            txtTGPPath.BorderColor = Color.FromArgb(227, 233, 243);
            txtTGPPath.BorderStyle = BorderStyle.FixedSingle;
            txtTGPPath.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            txtTGPPath.ForeColor = Color.FromArgb(86, 97, 132);
            txtTGPPath.HotColor = Color.FromArgb(227, 233, 243);
            txtTGPPath.HotTrack = false;
            txtTGPPath.Location = new Point(138, 108);
            txtTGPPath.Margin = new Padding(31, 16, 1, 3);
            txtTGPPath.Name = "txtTGPPath";
            txtTGPPath.Size = new Size(240, 23);
            txtTGPPath.TabIndex = 4;
            // 
            // txtLOLPath
            // 
            txtLOLPath.BackColor = Color.FromArgb(244, 246, 250);
            txtLOLPath.BorderColor = Color.FromArgb(227, 233, 243);
            txtLOLPath.BorderStyle = BorderStyle.FixedSingle;
            txtLOLPath.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            txtLOLPath.ForeColor = Color.FromArgb(86, 97, 132);
            txtLOLPath.HotColor = Color.FromArgb(227, 233, 243);
            txtLOLPath.HotTrack = false;
            txtLOLPath.Location = new Point(138, 54);
            txtLOLPath.Margin = new Padding(31, 16, 1, 3);
            txtLOLPath.Name = "txtLOLPath";
            txtLOLPath.Size = new Size(240, 23);
            txtLOLPath.TabIndex = 1;
            // 
            // txtMessage
            // 
            txtMessage.BackColor = Color.FromArgb(244, 246, 250);
            txtMessage.BorderColor = Color.FromArgb(227, 233, 243);
            txtMessage.BorderStyle = BorderStyle.FixedSingle;
            txtMessage.Enabled = false;
            txtMessage.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            txtMessage.ForeColor = Color.FromArgb(86, 97, 132);
            txtMessage.HotColor = Color.FromArgb(227, 233, 243);
            txtMessage.HotTrack = false;
            txtMessage.Location = new Point(138, 163);
            txtMessage.Margin = new Padding(31, 16, 1, 3);
            txtMessage.Multiline = true;
            txtMessage.Name = "txtMessage";
            txtMessage.Size = new Size(549, 80);
            txtMessage.TabIndex = 414;
            txtMessage.Text = "路径设置可有以下三种方法:\r\n1、自动搜索: 平台提供自动搜索路径，若文件较多可能耗时稍微久一点, 请耐心等待一下或使用方法2;\r\n2、本地文件选择: 点击选择本地英雄联盟游戏启动的图标;\r\n3、复制路径粘贴: 可直接将游戏路径复制在目标栏里保存即可;";
            // 
            // PanelSettingsGame
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.White;
            this.ClientSize = new Size(1008, 407);
            this.Controls.Add(txtMessage);
            this.Controls.Add(txtLOLPath);
            this.Controls.Add(txtTGPPath);
            this.Controls.Add(btnBrowseTGPPath);
            this.Controls.Add(btnBrowseLOLPath);
            this.Controls.Add(btnAutoSearchTGP);
            this.Controls.Add(btnAutoSearchLOL);
            this.Controls.Add(lblTips);
            this.Controls.Add(label2);
            this.Controls.Add(label1);
            this.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.ForeColor = Color.White;
            this.FormBorderStyle = FormBorderStyle.None;
            this.Margin = new Padding(2);
            this.Name = "PanelSettingsGame";
            this.Text = "s";
            this.Load += new EventHandler(PanelGameSettings_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
