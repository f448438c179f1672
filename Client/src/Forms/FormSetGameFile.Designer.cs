using System;
using System.Drawing;
using System.Windows.Forms;

namespace Client.Forms
{
    partial class FormSetGameFile
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormSetGameFile));
            this.txtMessage = new Client.Controls.TextBoxControl();
            this.txtLOLPath = new Client.Controls.TextBoxControl();
            this.txtTGPPath = new Client.Controls.TextBoxControl();
            this.btnBrowseTGPPath = new System.Windows.Forms.Button();
            this.btnBrowseLOLPath = new System.Windows.Forms.Button();
            this.btnAutoSearchTGP = new System.Windows.Forms.Button();
            this.btnAutoSearchLOL = new System.Windows.Forms.Button();
            this.lblTips = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.btnOK = new BridaLio.Skins.Controls.ButtonControl();

            this.panelMiddle.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnMin
            // 
            this.btnMin.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(68, 126, 255);
            this.btnMin.FlatAppearance.BorderSize = 0;
            this.btnMin.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnMin.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnMin.Location = new System.Drawing.Point(721, 10);
            this.btnMin.TabIndex = 1;
            this.panelMiddle.BackColor = System.Drawing.Color.White;
            this.panelMiddle.Controls.Add(this.btnOK);
            this.panelMiddle.Controls.Add(this.txtMessage);
            this.panelMiddle.Controls.Add(this.txtLOLPath);
            this.panelMiddle.Controls.Add(this.txtTGPPath);
            this.panelMiddle.Controls.Add(this.btnBrowseTGPPath);
            this.panelMiddle.Controls.Add(this.btnBrowseLOLPath);
            this.panelMiddle.Controls.Add(this.btnAutoSearchTGP);
            this.panelMiddle.Controls.Add(this.btnAutoSearchLOL);
            this.panelMiddle.Controls.Add(this.lblTips);
            this.panelMiddle.Controls.Add(this.label2);
            this.panelMiddle.Controls.Add(this.label1);
            this.panelMiddle.Size = new System.Drawing.Size(780, 400);
            // 
            // btnClose
            // 
            this.btnClose.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(68, 126, 255);
            this.btnClose.FlatAppearance.BorderSize = 0;
            this.btnClose.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnClose.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnClose.Location = new System.Drawing.Point(751, 10);
            this.btnClose.TabIndex = 2;
            // 
            // txtMessage
            // 
            this.txtMessage.BackColor = System.Drawing.Color.FromArgb(244, 246, 250);
            this.txtMessage.BorderColor = System.Drawing.Color.FromArgb(227, 233, 243);
            this.txtMessage.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtMessage.Enabled = false;
            this.txtMessage.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtMessage.ForeColor = System.Drawing.Color.FromArgb(86, 97, 132);
            this.txtMessage.HotColor = System.Drawing.Color.FromArgb(227, 233, 243);
            this.txtMessage.HotTrack = false;
            this.txtMessage.Location = new System.Drawing.Point(129, 164);
            this.txtMessage.Margin = new System.Windows.Forms.Padding(31, 16, 1, 3);
            this.txtMessage.Multiline = true;
            this.txtMessage.Name = "txtMessage";
            this.txtMessage.Size = new System.Drawing.Size(549, 80);
            this.txtMessage.TabIndex = 424;
            this.txtMessage.Text = "路径设置可有以下三种方法:\r\n1、自动搜索: 平台提供自动搜索路径，若文件较多可能耗时稍微久一点, 请耐心等待一下或使用方法2;\r\n2、本地文件选择: 点击选择本地英雄联盟游戏启动的图标;\r\n3、复制路径粘贴: 可直接将游戏路径复制在目标栏里保存即可;";
            // 
            // txtLOLPath
            // 
            this.txtLOLPath.BackColor = System.Drawing.Color.FromArgb(244, 246, 250);
            this.txtLOLPath.BorderColor = System.Drawing.Color.FromArgb(227, 233, 243);
            this.txtLOLPath.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtLOLPath.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtLOLPath.ForeColor = System.Drawing.Color.FromArgb(86, 97, 132);
            this.txtLOLPath.HotColor = System.Drawing.Color.FromArgb(227, 233, 243);
            this.txtLOLPath.HotTrack = false;
            this.txtLOLPath.Location = new System.Drawing.Point(129, 53);
            this.txtLOLPath.Margin = new System.Windows.Forms.Padding(31, 16, 1, 3);
            this.txtLOLPath.Name = "txtLOLPath";
            this.txtLOLPath.Size = new System.Drawing.Size(240, 23);
            this.txtLOLPath.TabIndex = 3;
            // 
            // txtTGPPath
            // 
            this.txtTGPPath.BackColor = System.Drawing.Color.FromArgb(244, 246, 250);
            this.txtTGPPath.BorderColor = System.Drawing.Color.FromArgb(227, 233, 243);
            this.txtTGPPath.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtTGPPath.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtTGPPath.ForeColor = System.Drawing.Color.FromArgb(86, 97, 132);
            this.txtTGPPath.HotColor = System.Drawing.Color.FromArgb(227, 233, 243);
            this.txtTGPPath.HotTrack = false;
            this.txtTGPPath.Location = new System.Drawing.Point(129, 107);
            this.txtTGPPath.Margin = new System.Windows.Forms.Padding(31, 16, 1, 3);
            this.txtTGPPath.Name = "txtTGPPath";
            this.txtTGPPath.Size = new System.Drawing.Size(240, 23);
            this.txtTGPPath.TabIndex = 6;
            // 
            // btnBrowseTGPPath
            // 
            this.btnBrowseTGPPath.BackColor = System.Drawing.Color.FromArgb(176, 183, 220);
            this.btnBrowseTGPPath.FlatAppearance.BorderSize = 0;
            this.btnBrowseTGPPath.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBrowseTGPPath.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnBrowseTGPPath.ForeColor = System.Drawing.Color.White;
            this.btnBrowseTGPPath.Location = new System.Drawing.Point(481, 107);
            this.btnBrowseTGPPath.Margin = new System.Windows.Forms.Padding(5, 21, 0, 0);
            this.btnBrowseTGPPath.Name = "btnBrowseTGPPath";
            this.btnBrowseTGPPath.Size = new System.Drawing.Size(72, 24);
            this.btnBrowseTGPPath.TabIndex = 8;
            this.btnBrowseTGPPath.Text = "浏览文件";
            this.btnBrowseTGPPath.UseVisualStyleBackColor = false;
            this.btnBrowseTGPPath.Click += new System.EventHandler(this.BtnBrowseTGPPath_Click);
            // 
            // btnBrowseLOLPath
            // 
            this.btnBrowseLOLPath.BackColor = System.Drawing.Color.FromArgb(176, 183, 220);
            this.btnBrowseLOLPath.FlatAppearance.BorderSize = 0;
            this.btnBrowseLOLPath.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBrowseLOLPath.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnBrowseLOLPath.ForeColor = System.Drawing.Color.White;
            this.btnBrowseLOLPath.Location = new System.Drawing.Point(481, 53);
            this.btnBrowseLOLPath.Margin = new System.Windows.Forms.Padding(5, 21, 0, 0);
            this.btnBrowseLOLPath.Name = "btnBrowseLOLPath";
            this.btnBrowseLOLPath.Size = new System.Drawing.Size(72, 24);
            this.btnBrowseLOLPath.TabIndex = 5;
            this.btnBrowseLOLPath.Text = "浏览文件";
            this.btnBrowseLOLPath.UseVisualStyleBackColor = false;
            this.btnBrowseLOLPath.Click += new System.EventHandler(this.BtnBrowseLOLPath_Click);
            // 
            // btnAutoSearchTGP
            // 
            this.btnAutoSearchTGP.BackColor = System.Drawing.Color.FromArgb(176, 183, 220);
            this.btnAutoSearchTGP.FlatAppearance.BorderSize = 0;
            this.btnAutoSearchTGP.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAutoSearchTGP.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnAutoSearchTGP.ForeColor = System.Drawing.Color.White;
            this.btnAutoSearchTGP.Location = new System.Drawing.Point(393, 107);
            this.btnAutoSearchTGP.Margin = new System.Windows.Forms.Padding(5, 21, 0, 0);
            this.btnAutoSearchTGP.Name = "btnAutoSearchTGP";
            this.btnAutoSearchTGP.Size = new System.Drawing.Size(72, 24);
            this.btnAutoSearchTGP.TabIndex = 7;
            this.btnAutoSearchTGP.Text = "自动搜索";
            this.btnAutoSearchTGP.UseVisualStyleBackColor = false;
            this.btnAutoSearchTGP.Click += new System.EventHandler(this.BtnAutoSearchTGP_Click);
            // 
            // btnAutoSearchLOL
            // 
            this.btnAutoSearchLOL.BackColor = System.Drawing.Color.FromArgb(176, 183, 220);
            this.btnAutoSearchLOL.FlatAppearance.BorderSize = 0;
            this.btnAutoSearchLOL.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAutoSearchLOL.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnAutoSearchLOL.ForeColor = System.Drawing.Color.White;
            this.btnAutoSearchLOL.Location = new System.Drawing.Point(393, 53);
            this.btnAutoSearchLOL.Margin = new System.Windows.Forms.Padding(5, 21, 0, 0);
            this.btnAutoSearchLOL.Name = "btnAutoSearchLOL";
            this.btnAutoSearchLOL.Size = new System.Drawing.Size(72, 24);
            this.btnAutoSearchLOL.TabIndex = 4;
            this.btnAutoSearchLOL.Text = "自动搜索";
            this.btnAutoSearchLOL.UseVisualStyleBackColor = false;
            this.btnAutoSearchLOL.Click += new System.EventHandler(this.BtnAutoSearchLOL_Click);
            // 
            // lblTips
            // 
            this.lblTips.AutoSize = true;
            this.lblTips.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblTips.ForeColor = System.Drawing.Color.FromArgb(163, 171, 210);
            this.lblTips.Location = new System.Drawing.Point(61, 164);
            this.lblTips.Name = "lblTips";
            this.lblTips.Size = new System.Drawing.Size(68, 17);
            this.lblTips.TabIndex = 417;
            this.lblTips.Text = "温馨提示：";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label2.ForeColor = System.Drawing.Color.FromArgb(163, 171, 210);
            this.label2.Location = new System.Drawing.Point(62, 110);
            this.label2.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(67, 17);
            this.label2.TabIndex = 416;
            this.label2.Text = "TGP助手：";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.ForeColor = System.Drawing.Color.FromArgb(163, 171, 210);
            this.label1.Location = new System.Drawing.Point(61, 56);
            this.label1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(68, 17);
            this.label1.TabIndex = 415;
            this.label1.Text = "英雄联盟：";
            // 
            // btnOK
            // 
            this.btnOK.BackColor = System.Drawing.Color.Transparent;
            this.btnOK.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnOK.FontStyle = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnOK.Image = null;
            this.btnOK.ImageHeight = 18;
            this.btnOK.ImageTextPadding = 0;
            this.btnOK.ImageWidth = 18;
            this.btnOK.Location = new System.Drawing.Point(659, 326);
            this.btnOK.Margin = new System.Windows.Forms.Padding(0);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(80, 32);
            this.btnOK.TabIndex = 9;
            this.btnOK.Text = "保存";
            this.btnOK.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            this.btnOK.Click += new System.EventHandler(this.BtnOK_Click);
            // 
            // FormSetGameFile
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CaptionBackColorBottom = System.Drawing.Color.FromArgb(250, 103, 63);
            this.CaptionBackColorTop = System.Drawing.Color.FromArgb(250, 103, 63);
            this.ClientSize = new System.Drawing.Size(780, 440);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Location = new System.Drawing.Point(0, 0);
            this.Name = "FormSetGameFile";
            this.Text = "设置游戏路径";
            this.panelMiddle.ResumeLayout(false);
            this.panelMiddle.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private BridaLio.Skins.Controls.ButtonControl btnOK;
        private Controls.TextBoxControl txtMessage;
        private Controls.TextBoxControl txtLOLPath;
        private Controls.TextBoxControl txtTGPPath;
        private Button btnBrowseTGPPath;
        private Button btnBrowseLOLPath;
        private Button btnAutoSearchTGP;
        private Button btnAutoSearchLOL;
        private Label lblTips;
        private Label label2;
        private Label label1;
    }
}
