using BridaLio.Skins.Forms;
using BridaLio.Skins.Helpers;
using BridaLio.Update.Models;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Net;
using System.Windows.Forms;

namespace BridaLio.Update
{
    /// <summary>
    /// 逐个下载要更新的文件到程序目录；全部下载成功以 OK 关闭，出错时提示错误并以 Abort 关闭
    /// </summary>
    public class FormProgress : FormTemplate
    {
        private Label lblFile;
        private ProgressBar pgbFile;

        private readonly string _Url;
        private readonly List<UpdateFile> _Files;
        private readonly WebClient _Client = new WebClient();
        private int _Index = -1;

        public FormProgress(string url, List<UpdateFile> files)
            : base("正在更新")
        {
            InitializeComponent();
            _Url = url;
            _Files = files;
            _Client.DownloadProgressChanged += (s, e) => pgbFile.Value = e.ProgressPercentage;
            _Client.DownloadFileCompleted += Client_DownloadFileCompleted;
        }

        private void FormProgress_Shown(object sender, EventArgs e)
        {
            DownloadNext();
        }

        private void DownloadNext()
        {
            _Index++;
            if (_Index >= _Files.Count)
            {
                DialogResult = DialogResult.OK;
                Close();
                return;
            }

            try
            {
                var file = _Files[_Index];
                string path = file.GetPath(AppDomain.CurrentDomain.BaseDirectory);
                Directory.CreateDirectory(Path.GetDirectoryName(path));
                lblFile.Text = string.Format("正在下载 {0}（{1}/{2}）", file.Name, _Index + 1, _Files.Count);
                pgbFile.Value = 0;
                _Client.DownloadFileAsync(new Uri(file.GetDownloadUrl(_Url)), path);
            }
            catch (Exception ex)
            {
                Fail(ex.Message);
            }
        }

        private void Client_DownloadFileCompleted(object sender, AsyncCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                Fail(e.Error.Message);
                return;
            }
            DownloadNext();
        }

        private void Fail(string message)
        {
            MsgBoxHelper.ShowError("更新失败：" + message, this);
            DialogResult = DialogResult.Abort;
            Close();
        }

        private void InitializeComponent()
        {
            this.lblFile = new Label();
            this.pgbFile = new ProgressBar();
            this.panelMiddle.SuspendLayout();
            this.SuspendLayout();
            //
            // panelMiddle
            //
            this.panelMiddle.Controls.Add(this.lblFile);
            this.panelMiddle.Controls.Add(this.pgbFile);
            this.panelMiddle.Size = new Size(356, 100);
            this.btnClose.Visible = false;
            this.btnMin.Location = new Point(333, 1);
            //
            // lblFile
            //
            this.lblFile.AutoSize = true;
            this.lblFile.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.lblFile.ForeColor = Color.FromArgb(86, 97, 132);
            this.lblFile.Location = new Point(20, 24);
            this.lblFile.Name = "lblFile";
            //
            // pgbFile
            //
            this.pgbFile.Location = new Point(20, 56);
            this.pgbFile.Name = "pgbFile";
            this.pgbFile.Size = new Size(316, 18);
            //
            // FormProgress
            //
            this.ClientSize = new Size(360, 134);
            this.Name = "FormProgress";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "正在更新";
            this.Shown += new EventHandler(this.FormProgress_Shown);
            this.panelMiddle.ResumeLayout(false);
            this.panelMiddle.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
