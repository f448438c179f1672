/*
 * Second recharge step. On load it sets the FormRecharge title and shows the order number and
 * amount from FormRecharge.Instance.Recharge, which the first step must already have stored. The
 * check button sends that order number and type to MoneyManagerBLL.RechargeCheck and moves to the
 * success panel when the status is 0. The help link opens the instructions panel.
 */
using BridaLio.BLL;
using BridaLio.Skins.Helpers;
using BridaLio.Tools;
using Client.Forms;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Client.Panels
{
    /// <summary>
    /// 充值第二步：显示充值单，查询是否已到账
    /// </summary>
    public class PanelRecSecond : Form
    {
        private Label lblRecharge;
        private Button btnCheck;
        private LinkLabel lnkHelp;

        public PanelRecSecond()
        {
            InitializeComponent();
        }

        private void PanelRecSecond_Load(object sender, EventArgs e)
        {
            FormRecharge.Instance.ChangeTitle("充值中");
            var recharge = FormRecharge.Instance.Recharge;
            lblRecharge.Text = string.Format("充值单号：{0}\r\n充值金额：{1} 元\r\n请按充值单号完成支付，支付后点击“我已完成支付”。", recharge.order_no, recharge.amount);
        }

        private void BtnCheck_Click(object sender, EventArgs e)
        {
            var recharge = FormRecharge.Instance.Recharge;
            // The check can be repeated. Any non-zero status or null response only shows a message
            // and leaves this panel open, so the user can finish paying and press the button
            // again.
            var res = LoadingHelper.Load(FormRecharge.Instance, () => MoneyManagerBLL.RechargeCheck(recharge.order_no, recharge.type));
            if (res != null && res.status == 0)
            {
                FormRecharge.Instance.ShowRecSuccess();
            }
            else
            {
                MsgBoxHelper.ShowMessage(res == null ? "未找到充值信息" : res.message, this);
            }
        }

        private void LnkHelp_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            FormRecharge.Instance.ShowRecThird();
        }

        private void InitializeComponent()
        {
            this.lblRecharge = new Label();
            this.btnCheck = new Button();
            this.lnkHelp = new LinkLabel();
            this.SuspendLayout();
            //
            // lblRecharge
            //
            this.lblRecharge.AutoSize = true;
            this.lblRecharge.ForeColor = Color.FromArgb(86, 97, 132);
            this.lblRecharge.Location = new Point(200, 50);
            this.lblRecharge.Name = "lblRecharge";
            //
            // btnCheck
            //
            this.btnCheck.BackColor = Constants.COLOR_BG;
            this.btnCheck.FlatAppearance.BorderSize = 0;
            this.btnCheck.FlatStyle = FlatStyle.Flat;
            this.btnCheck.ForeColor = Color.White;
            this.btnCheck.Location = new Point(200, 160);
            this.btnCheck.Name = "btnCheck";
            this.btnCheck.Size = new Size(110, 30);
            this.btnCheck.Text = "我已完成支付";
            this.btnCheck.Click += new EventHandler(this.BtnCheck_Click);
            //
            // lnkHelp
            //
            this.lnkHelp.AutoSize = true;
            this.lnkHelp.LinkColor = Constants.COLOR_BG;
            this.lnkHelp.Location = new Point(330, 167);
            this.lnkHelp.Name = "lnkHelp";
            this.lnkHelp.Text = "使用说明";
            this.lnkHelp.LinkClicked += new LinkLabelLinkClickedEventHandler(this.LnkHelp_LinkClicked);
            //
            // PanelRecSecond
            //
            this.BackColor = Color.White;
            this.ClientSize = new Size(720, 337);
            this.Controls.Add(this.lblRecharge);
            this.Controls.Add(this.btnCheck);
            this.Controls.Add(this.lnkHelp);
            this.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "PanelRecSecond";
            this.Load += new EventHandler(this.PanelRecSecond_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
