using System.Drawing;
using System.Windows.Forms;

namespace BridaLio.Skins.Controls
{
    partial class ButtonControl
    {
        private System.ComponentModel.IContainer components = null;
        public BridaLio.Ctrls.CcButton Button;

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
            this.Button = new BridaLio.Ctrls.CcButton();
            this.SuspendLayout();
            // 
            // Button
            // 
            this.Button.BackColor = Color.Transparent;
            this.Button.BackColorAngle = 0F;
            this.Button.BackColorEnd = Color.FromArgb(0, 132, 255);
            this.Button.BackColorStart = Color.FromArgb(0, 132, 255);
            this.Button.BorderColor = Color.Transparent;
            this.Button.BorderSize = 0;
            this.Button.Cursor = Cursors.Hand;
            this.Button.DisabledBackColorAngle = 0F;
            this.Button.DisabledBackColorEnd = Color.FromArgb(171, 171, 171);
            this.Button.DisabledBackColorStart = Color.FromArgb(171, 171, 171);
            this.Button.DisabledBorderColor = Color.Empty;
            this.Button.DisabledFont = null;
            this.Button.DisabledForeColor = Color.Empty;
            this.Button.Dock = DockStyle.Fill;
            this.Button.FocusedBackColorAngle = 0F;
            this.Button.FocusedBackColorEnd = Color.FromArgb(51, 157, 255);
            this.Button.FocusedBackColorStart = Color.FromArgb(51, 157, 255);
            this.Button.FocusedBorderColor = Color.Empty;
            this.Button.FocusedFont = null;
            this.Button.FocusedForeColor = Color.Empty;
            this.Button.Font = new Font("宋体", 9F, System.Drawing.FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.Button.ForeColor = Color.White;
            this.Button.HoveredBackColorAngle = 0F;
            this.Button.HoveredBackColorEnd = Color.FromArgb(51, 157, 255);
            this.Button.HoveredBackColorStart = Color.FromArgb(51, 157, 255);
            this.Button.HoveredBorderColor = Color.Empty;
            this.Button.HoveredFont = null;
            this.Button.HoveredForeColor = Color.Empty;
            this.Button.ID = null;
            this.Button.ImageHeight = 18;
            this.Button.ImageTextPadding = 0;
            this.Button.ImageWidth = 18;
            this.Button.Location = new Point(0, 0);
            this.Button.Margin = new Padding(5);
            this.Button.Name = "Button";
            this.Button.Radius = 2;
            this.Button.Size = new Size(60, 24);
            this.Button.TabIndex = 140;
            this.Button.UseVisualStyleBackColor = false;
            this.Button.Click += new System.EventHandler(this.Button_Click);
            // 
            // ButtonControl
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.Transparent;
            this.Controls.Add(this.Button);
            this.Font = new Font("宋体", 9F, System.Drawing.FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.Margin = new Padding(0);
            this.Name = "ButtonControl";
            this.Size = new Size(60, 24);
            this.ResumeLayout(false);
        }
    }
}
