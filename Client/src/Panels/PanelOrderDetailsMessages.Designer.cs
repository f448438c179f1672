namespace Client.Panels {
    partial class PanelOrderDetailsMessages {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.chat = new BridaLio.Skins.Controls.ChatControl();
            this.SuspendLayout();
            // 
            // chat
            // 
            this.chat.BackColor = System.Drawing.Color.White;
            this.chat.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.chat.Location = new System.Drawing.Point(43, 13);
            this.chat.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chat.Name = "chat";
            this.chat.OtherButtonText = "";
            this.chat.ShowButtonMore = true;
            this.chat.Size = new System.Drawing.Size(914, 470);
            this.chat.TabIndex = 2;
            this.chat.SendHandler += new BridaLio.Skins.Controls.ChatControl.SendMsgHandler(this.SendMessage);
            this.chat.MoreHandler += new BridaLio.Skins.Controls.ChatControl.BtnClickHandler(this.ShowMore);
            // 
            // PanelOrderDetailsMessages
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1008, 500);
            this.Controls.Add(this.chat);
            this.ForeColor = System.Drawing.Color.Black;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "PanelOrderDetailsMessages";
            this.Text = "PanelOrderChat";
            this.Load += new System.EventHandler(this.PanelOrderDetailsMessages_Load);
            this.Shown += new System.EventHandler(this.PanelOrderDetailsMessages_Shown);
            this.ResumeLayout(false);
        }

        private BridaLio.Skins.Controls.ChatControl chat;
    }
}
