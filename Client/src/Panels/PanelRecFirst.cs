/*
 * First recharge step. It checks the amount, sends the chosen pay method and the amount to
 * MoneyManagerBLL.RechargeInfoAdd through LoadingHelper, and stores the returned recharge in
 * FormRecharge.Instance.Recharge. It then switches to the second step, which reads that recharge.
 */
using BridaLio.BLL;
using BridaLio.Skins.Helpers;
using BridaLio.Tools;
using Client.Controls;
using Client.Forms;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Client.Panels
{
    /// <summary>
    /// 充值第一步：填写金额、选择支付方式并生成充值单
    /// </summary>
    public class PanelRecFirst : Form
    {
        private Label label1;
        private Label label2;
        private TextBoxControl txtAmount;
        private RadioButton rdoAlipay;
        private RadioButton rdoWechat;
        private Button btnNext;

        public PanelRecFirst()
        {
            InitializeComponent();
        }

        private void BtnNext_Click(object sender, EventArgs e)
        {
            var amount = txtAmount.Text.ToInt32(0);
            // Zero and negative results are rejected here, along with any text that ToInt32 turns
            // into its 0 argument.
            if (amount <= 0)
            {
                MsgBoxHelper.ShowWarning("请您填写有效的充值金额。", this);
                txtAmount.Focus();
                return;
            }

            // Only these two radio buttons exist, and Alipay starts checked, so any state other
            // than Alipay is sent as wechat.
            string type = rdoAlipay.Checked ? "alipay" : "wechat";
            var res = LoadingHelper.Load(FormRecharge.Instance, () => MoneyManagerBLL.RechargeInfoAdd(type, amount, string.Empty));
            if (res == null || res.status != 0)
            {
                MsgBoxHelper.ShowError(res == null ? "新增一条充值信息失败" : res.message, this);
                return;
            }

            // Recharge must be set before ShowRecSecond, because PanelRecSecond_Load reads
            // order_no and amount from it.
            FormRecharge.Instance.Recharge = res.data;
            FormRecharge.Instance.ShowRecSecond();
        }

        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.label2 = new Label();
            this.txtAmount = new TextBoxControl();
            this.rdoAlipay = new RadioButton();
            this.rdoWechat = new RadioButton();
            this.btnNext = new Button();
            this.SuspendLayout();
            //
            // label1
            //
            this.label1.AutoSize = true;
            this.label1.ForeColor = Color.FromArgb(86, 97, 132);
            this.label1.Location = new Point(200, 63);
            this.label1.Text = "充值金额：";
            //
            // txtAmount
            //
            this.txtAmount.BackColor = Color.FromArgb(244, 246, 250);
            this.txtAmount.BorderColor = Color.FromArgb(227, 233, 243);
            this.txtAmount.BorderStyle = BorderStyle.FixedSingle;
            this.txtAmount.Location = new Point(280, 60);
            this.txtAmount.Name = "txtAmount";
            this.txtAmount.Size = new Size(160, 24);
            //
            // label2
            //
            this.label2.AutoSize = true;
            this.label2.ForeColor = Color.FromArgb(86, 97, 132);
            this.label2.Location = new Point(200, 113);
            this.label2.Text = "支付方式：";
            //
            // rdoAlipay
            //
            this.rdoAlipay.Size = new Size(80, 24);
            this.rdoAlipay.Checked = true;
            this.rdoAlipay.ForeColor = Color.FromArgb(86, 97, 132);
            this.rdoAlipay.Location = new Point(280, 110);
            this.rdoAlipay.Name = "rdoAlipay";
            this.rdoAlipay.Text = "支付宝";
            //
            // rdoWechat
            //
            this.rdoWechat.Size = new Size(80, 24);
            this.rdoWechat.ForeColor = Color.FromArgb(86, 97, 132);
            this.rdoWechat.Location = new Point(370, 110);
            this.rdoWechat.Name = "rdoWechat";
            this.rdoWechat.Text = "微信";
            //
            // btnNext
            //
            this.btnNext.BackColor = Constants.COLOR_BG;
            this.btnNext.FlatAppearance.BorderSize = 0;
            this.btnNext.FlatStyle = FlatStyle.Flat;
            this.btnNext.ForeColor = Color.White;
            this.btnNext.Location = new Point(280, 170);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new Size(96, 30);
            this.btnNext.Text = "下一步";
            this.btnNext.Click += new EventHandler(this.BtnNext_Click);
            //
            // PanelRecFirst
            //
            this.BackColor = Color.White;
            this.ClientSize = new Size(720, 337);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtAmount);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.rdoAlipay);
            this.Controls.Add(this.rdoWechat);
            this.Controls.Add(this.btnNext);
            this.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "PanelRecFirst";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
