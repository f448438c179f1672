using BridaLio.Skins.Forms;
using BridaLio.Tools;
using Client.Controls;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Client.Forms
{
    /// <summary>
    /// 输入支付密码
    /// </summary>
    public class FormPayPassword : FormTemplate
    {
        private Label label1;
        private TextBoxControl txtPassword;
        private Button btnOK;
        private Button btnCancel;

        public string Password { get; private set; }

        public FormPayPassword()
            : base("支付密码")
        {
            InitializeComponent();
            this.CenterToParent();
        }

        private void BtnOK_Click(object sender, EventArgs e)
        {
            Password = txtPassword.Text;
            if (!Password.IsValid())
            {
                txtPassword.Focus();
                return;
            }
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.txtPassword = new TextBoxControl();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            this.panelMiddle.SuspendLayout();
            this.SuspendLayout();
            //
            // panelMiddle
            //
            this.panelMiddle.Controls.Add(this.label1);
            this.panelMiddle.Controls.Add(this.txtPassword);
            this.panelMiddle.Controls.Add(this.btnOK);
            this.panelMiddle.Controls.Add(this.btnCancel);
            this.panelMiddle.Size = new Size(296, 120);
            this.btnClose.Location = new Point(273, 1);
            this.btnMin.Location = new Point(246, 1);
            //
            // label1
            //
            this.label1.AutoSize = true;
            this.label1.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.label1.ForeColor = Color.FromArgb(86, 97, 132);
            this.label1.Location = new Point(24, 31);
            this.label1.Name = "label1";
            this.label1.Text = "支付密码：";
            //
            // txtPassword
            //
            this.txtPassword.BackColor = Color.FromArgb(244, 246, 250);
            this.txtPassword.BorderColor = Color.FromArgb(227, 233, 243);
            this.txtPassword.BorderStyle = BorderStyle.FixedSingle;
            this.txtPassword.Location = new Point(96, 28);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.PasswordChar = '*';
            this.txtPassword.Size = new Size(170, 24);
            //
            // btnOK
            //
            this.btnOK.BackColor = Constants.COLOR_BG;
            this.btnOK.FlatAppearance.BorderSize = 0;
            this.btnOK.FlatStyle = FlatStyle.Flat;
            this.btnOK.ForeColor = Color.White;
            this.btnOK.Location = new Point(166, 76);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(48, 24);
            this.btnOK.Text = "确定";
            this.btnOK.Click += new EventHandler(this.BtnOK_Click);
            //
            // btnCancel
            //
            this.btnCancel.BackColor = Color.FromArgb(176, 183, 220);
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.FlatAppearance.BorderSize = 0;
            this.btnCancel.FlatStyle = FlatStyle.Flat;
            this.btnCancel.ForeColor = Color.White;
            this.btnCancel.Location = new Point(82, 76);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(48, 24);
            this.btnCancel.Text = "取消";
            //
            // FormPayPassword
            //
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(300, 154);
            this.Name = "FormPayPassword";
            this.Text = "支付密码";
            this.panelMiddle.ResumeLayout(false);
            this.panelMiddle.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
