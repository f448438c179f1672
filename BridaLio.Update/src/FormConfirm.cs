using BridaLio.Skins.Forms;
using BridaLio.Tools;
using System.Drawing;
using System.Windows.Forms;

namespace BridaLio.Update
{
    /// <summary>
    /// 询问是否立即更新：确定为 OK，取消为 Cancel
    /// </summary>
    public class FormConfirm : FormTemplate
    {
        private Label lblMessage;
        private Button btnOK;
        private Button btnCancel;

        public FormConfirm()
            : base("软件更新")
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.lblMessage = new Label();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            this.panelMiddle.SuspendLayout();
            this.SuspendLayout();
            //
            // panelMiddle
            //
            this.panelMiddle.Controls.Add(this.lblMessage);
            this.panelMiddle.Controls.Add(this.btnOK);
            this.panelMiddle.Controls.Add(this.btnCancel);
            this.panelMiddle.Size = new Size(316, 130);
            this.btnClose.Location = new Point(293, 1);
            this.btnMin.Location = new Point(266, 1);
            //
            // lblMessage
            //
            this.lblMessage.AutoSize = true;
            this.lblMessage.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.lblMessage.ForeColor = Color.FromArgb(86, 97, 132);
            this.lblMessage.Location = new Point(60, 36);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Text = "发现新版本，是否立即更新？";
            //
            // btnOK
            //
            this.btnOK.BackColor = Constants.COLOR_BG;
            this.btnOK.DialogResult = DialogResult.OK;
            this.btnOK.FlatAppearance.BorderSize = 0;
            this.btnOK.FlatStyle = FlatStyle.Flat;
            this.btnOK.ForeColor = Color.White;
            this.btnOK.Location = new Point(176, 84);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(72, 24);
            this.btnOK.Text = "立即更新";
            //
            // btnCancel
            //
            this.btnCancel.BackColor = Color.FromArgb(176, 183, 220);
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.FlatAppearance.BorderSize = 0;
            this.btnCancel.FlatStyle = FlatStyle.Flat;
            this.btnCancel.ForeColor = Color.White;
            this.btnCancel.Location = new Point(68, 84);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(72, 24);
            this.btnCancel.Text = "取消";
            //
            // FormConfirm
            //
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(320, 164);
            this.Name = "FormConfirm";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "软件更新";
            this.panelMiddle.ResumeLayout(false);
            this.panelMiddle.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
