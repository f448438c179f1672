/*
 * Modal dialog that collects a positive whole amount for an order, asks for a pay password, and
 * submits both through OrderBLL.AddMoney while a loading indicator is shown. The order number is
 * captured once in the constructor and read by the OK handler. The OK handler closes the dialog
 * with DialogResult.OK only when the call returns no error text. The cancel and close buttons both
 * end with Cancel, so the caller can tell the outcomes apart by the dialog result.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Client.Controls;
using Client.Helpers;
using BridaLio.BLL;
using BridaLio.Skins.Forms;
using BridaLio.Skins.Helpers;
using BridaLio.Tools;

namespace Client.Forms
{
    public class FormAddMoney : FormTemplate
    {
        private Label label4;
        private Label label1;
        private BridaLio.Skins.Controls.ButtonControl btnOK;
        private TextBoxControl txtPrice;
        private Button btnCancel;

        /// <summary>
        /// 临时存储传入的记录编号
        /// </summary>
        private readonly string _OrderNo = string.Empty;

        private IContainer components = null;

        public FormAddMoney(string orderNo)
            : base("补款")
        {
            InitializeComponent();
            CenterToParent();
            _OrderNo = orderNo;
        }

        #region 按钮

        /// <summary>
        /// 确定按钮
        /// </summary>
        private void BtnOK_Click(object sender, EventArgs e)
        {
            // The fallback argument 0 is caught by the check below, so only amounts of at least 1
            // go on.
            var addMoney = txtPrice.Text.ToInt32(0);

            // 价格
            if (addMoney <= 0)
            {
                MsgBoxHelper.ShowWarning("请您填写有效的金额数值。", this);
                txtPrice.Focus();
                return;
            }

            // 密码
            var addMoneyPassword = PayPwdHelper.GetPayPassword();
            // An invalid password ends the click quietly with the dialog still open, and no
            // request is sent.
            if (!addMoneyPassword.IsValid())
            {
                return;
            }

            // 定义一个结果
            var result = LoadingHelper.Load<string>(this, () => OrderBLL.AddMoney(_OrderNo, addMoney, addMoneyPassword));

            // 有错误
            if (result.IsValid())
            {
                // Any returned text is treated as an error, and the password helper inspects it
                // before the message box appears.
                PayPwdHelper.CheckIsPwdError(result);
                MsgBoxHelper.ShowError(result, this);
            }
            else
            {
                this.DialogResult = DialogResult.OK;
                Close();
            }
        }

        /// <summary>
        /// 返回按钮
        /// </summary>
        private void BtnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        #endregion

        #region 窗体设计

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
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FormAddMoney));
            this.label4 = new Label();
            this.label1 = new Label();
            this.btnOK = new BridaLio.Skins.Controls.ButtonControl();
            this.txtPrice = new TextBoxControl();
            this.btnCancel = new Button();
            this.panelMiddle.SuspendLayout();
            this.SuspendLayout();
            //
            // btnMin
            //
            this.btnMin.FlatAppearance.BorderColor = Color.FromArgb(68, 126, 255);
            this.btnMin.FlatAppearance.BorderSize = 0;
            this.btnMin.FlatAppearance.MouseDownBackColor = Color.Transparent;
            this.btnMin.FlatAppearance.MouseOverBackColor = Color.Transparent;
            this.btnMin.Location = new Point(264, 6);
            this.btnMin.TabIndex = 1;
            //
            // panelMiddle
            //
            this.panelMiddle.BackColor = Color.White;
            this.panelMiddle.Controls.Add(this.btnCancel);
            this.panelMiddle.Controls.Add(this.txtPrice);
            this.panelMiddle.Controls.Add(this.btnOK);
            this.panelMiddle.Controls.Add(this.label4);
            this.panelMiddle.Controls.Add(this.label1);
            this.panelMiddle.Size = new Size(320, 143);
            //
            // btnClose
            //
            this.btnClose.DialogResult = DialogResult.Cancel;
            this.btnClose.FlatAppearance.BorderColor = Color.FromArgb(68, 126, 255);
            this.btnClose.FlatAppearance.BorderSize = 0;
            this.btnClose.FlatAppearance.MouseDownBackColor = Color.Transparent;
            this.btnClose.FlatAppearance.MouseOverBackColor = Color.Transparent;
            this.btnClose.Location = new Point(292, 6);
            this.btnClose.TabIndex = 2;
            //
            // label4
            //
            this.label4.AutoSize = true;
            this.label4.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.label4.ForeColor = Color.FromArgb(86, 97, 132);
            this.label4.Location = new Point(238, 31);
            this.label4.Name = "label4";
            this.label4.Size = new Size(20, 17);
            this.label4.TabIndex = 84;
            this.label4.Text = "元";
            //
            // label1
            //
            this.label1.AutoSize = true;
            this.label1.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.label1.ForeColor = Color.FromArgb(86, 97, 132);
            this.label1.Location = new Point(33, 31);
            this.label1.Name = "label1";
            this.label1.Size = new Size(68, 17);
            this.label1.TabIndex = 79;
            this.label1.Text = "增加价格：";
            //
            // btnOK
            //
            this.btnOK.BackColor = Color.Transparent;
            this.btnOK.Cursor = Cursors.Hand;
            this.btnOK.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.btnOK.FontStyle = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.btnOK.Image = null;
            this.btnOK.ImageHeight = 18;
            this.btnOK.ImageTextPadding = 0;
            this.btnOK.ImageWidth = 18;
            this.btnOK.Location = new Point(185, 77);
            this.btnOK.Margin = new Padding(0);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(48, 24);
            this.btnOK.TabIndex = 5;
            this.btnOK.Text = "确定";
            this.btnOK.TextImageRelation = TextImageRelation.Overlay;
            this.btnOK.Click += new EventHandler(this.BtnOK_Click);
            //
            // txtPrice
            //
            this.txtPrice.BackColor = Color.FromArgb(244, 246, 250);
            this.txtPrice.BorderColor = Color.FromArgb(227, 233, 243);
            this.txtPrice.BorderStyle = BorderStyle.FixedSingle;
            this.txtPrice.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.txtPrice.ForeColor = Color.FromArgb(86, 97, 132);
            this.txtPrice.HotColor = Color.FromArgb(227, 233, 243);
            this.txtPrice.Location = new Point(101, 28);
            this.txtPrice.Multiline = true;
            this.txtPrice.Name = "txtPrice";
            this.txtPrice.Size = new Size(132, 24);
            this.txtPrice.TabIndex = 3;
            //
            // btnCancel
            //
            this.btnCancel.BackColor = Color.FromArgb(176, 183, 220);
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.FlatAppearance.BorderSize = 0;
            this.btnCancel.FlatStyle = FlatStyle.Flat;
            this.btnCancel.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.btnCancel.ForeColor = Color.White;
            this.btnCancel.Location = new Point(101, 77);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(48, 24);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new EventHandler(this.BtnCancel_Click);
            //
            // FormAddMoney
            //
            this.AutoScaleMode = AutoScaleMode.None;
            this.CancelButton = this.btnClose;
            this.ClientSize = new Size(320, 183);
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.Location = new Point(0, 0);
            this.Name = "FormAddMoney";
            this.Text = "补款";
            this.panelMiddle.ResumeLayout(false);
            this.panelMiddle.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
