namespace Client.Panels
{
    partial class PanelDoubleDetails
    {
        private System.ComponentModel.IContainer components = null;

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
            this.pnlApplyList = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.chat = new BridaLio.Skins.Controls.ChatControl();
            this.SuspendLayout();
            // 
            // pnlApplyList
            // 
            this.pnlApplyList.Location = new System.Drawing.Point(25, 20);
            this.pnlApplyList.Name = "pnlApplyList";
            this.pnlApplyList.Size = new System.Drawing.Size(238, 505);
            this.pnlApplyList.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(163)))), ((int)(((byte)(171)))), ((int)(((byte)(210)))));
            this.label1.Location = new System.Drawing.Point(440, 227);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(128, 17);
            this.label1.TabIndex = 3;
            this.label1.Text = "还没有人向您发起双排";
            // 
            // chat
            // 
            this.chat.BackColor = System.Drawing.Color.Transparent;
            this.chat.Location = new System.Drawing.Point(280, 20);
            this.chat.Name = "chat";
            this.chat.OtherButtonText = "发送角色";
            this.chat.ShowButtonMore = false;
            this.chat.Size = new System.Drawing.Size(698, 505);
            this.chat.TabIndex = 2;
            this.chat.SendHandler += new BridaLio.Skins.Controls.ChatControl.SendMsgHandler(this.SendMessage);
            this.chat.OtherHandler += new BridaLio.Skins.Controls.ChatControl.BtnClickHandler(this.SendRole);
            // 
            // PanelDoubleDetails
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1008, 550);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.chat);
            this.Controls.Add(this.pnlApplyList);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "PanelDoubleDetails";
            this.Text = "PanelDoubleDetails";
            this.Load += new System.EventHandler(this.PanelDoubleDetails_Load);
            this.Shown += new System.EventHandler(this.PanelDoubleDetails_Shown);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private BridaLio.Skins.Controls.ChatControl chat;
        private System.Windows.Forms.Panel pnlApplyList;
        private System.Windows.Forms.Label label1;
    }
}
