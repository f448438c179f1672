using System.Drawing;
using System.Windows.Forms;

namespace BridaLio.Skins.Forms
{
    partial class FormTemplate
    {
        private System.ComponentModel.IContainer components = null;
        public Label lblTitle;
        public Panel panelMiddle;
        public Button btnMin;
        public Button btnClose;
        public Panel panelBackground;
        public Button btnIcon;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.panelMiddle = new Panel();
            this.panelBackground = new Panel();
            this.lblTitle = new Label();
            this.btnIcon = new Button();
            this.btnClose = new Button();
            this.btnMin = new Button();
            this.panelBackground.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelMiddle
            // 
            this.panelMiddle.BackColor = Color.White;
            this.panelMiddle.Location = new Point(2, 32);
            this.panelMiddle.Margin = new Padding(2);
            this.panelMiddle.Name = "panelMiddle";
            this.panelMiddle.Size = new Size(196, 166);
            this.panelMiddle.TabIndex = 1;
            // 
            // panelBackground
            // 
            this.panelBackground.BackColor = Color.FromArgb(0, 132, 255);
            this.panelBackground.Controls.Add(this.lblTitle);
            this.panelBackground.Controls.Add(this.btnIcon);
            this.panelBackground.Controls.Add(this.btnClose);
            this.panelBackground.Controls.Add(this.btnMin);
            this.panelBackground.Controls.Add(this.panelMiddle);
            this.panelBackground.Dock = DockStyle.Fill;
            this.panelBackground.Location = new Point(0, 0);
            this.panelBackground.Name = "panelBackground";
            this.panelBackground.Size = new Size(200, 200);
            this.panelBackground.TabIndex = 0;
            this.panelBackground.MouseDown += new MouseEventHandler(this.FormTitle_MouseDown);
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.lblTitle.ForeColor = Color.White;
            this.lblTitle.Location = new Point(39, 8);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new Size(56, 17);
            this.lblTitle.TabIndex = 6;
            this.lblTitle.Text = "窗口标题";
            this.lblTitle.MouseDown += new MouseEventHandler(this.FormTitle_MouseDown);
            // 
            // btnIcon
            // 
            this.btnIcon.FlatAppearance.BorderSize = 0;
            this.btnIcon.FlatStyle = FlatStyle.Flat;
            this.btnIcon.Location = new Point(2, 0);
            this.btnIcon.Name = "btnIcon";
            this.btnIcon.Size = new Size(32, 32);
            this.btnIcon.TabIndex = 5;
            this.btnIcon.UseVisualStyleBackColor = true;
            this.btnIcon.MouseDown += new MouseEventHandler(this.FormTitle_MouseDown);
            // 
            // btnClose
            // 
            this.btnClose.FlatAppearance.BorderSize = 0;
            this.btnClose.FlatStyle = FlatStyle.Flat;
            this.btnClose.Image = Properties.Resources.btn_close;
            this.btnClose.Location = new Point(173, 1);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(25, 31);
            this.btnClose.TabIndex = 4;
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnMin
            // 
            this.btnMin.FlatAppearance.BorderSize = 0;
            this.btnMin.FlatStyle = FlatStyle.Flat;
            this.btnMin.Image = Properties.Resources.btn_min;
            this.btnMin.Location = new Point(146, 1);
            this.btnMin.Name = "btnMin";
            this.btnMin.Size = new Size(25, 31);
            this.btnMin.TabIndex = 3;
            this.btnMin.UseVisualStyleBackColor = true;
            this.btnMin.Click += new System.EventHandler(this.btnMin_Click);
            // 
            // FormTemplate
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.White;
            this.ClientSize = new Size(200, 200);
            this.Controls.Add(this.panelBackground);
            this.ForeColor = SystemColors.ControlDarkDark;
            this.FormBorderStyle = FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormTemplate";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "订单详情";
            this.panelBackground.ResumeLayout(false);
            this.panelBackground.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
