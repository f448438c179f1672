/*
 * Instructions panel for the recharge flow. Its only logic sets the FormRecharge title on load, so
 * FormRecharge.Instance must already exist.
 */
using Client.Forms;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Client.Panels
{
    /// <summary>
    /// 充值使用说明
    /// </summary>
    public class PanelRecThird : Form
    {
        private Label lblHelp;

        public PanelRecThird()
        {
            InitializeComponent();
        }

        private void PanelRecThird_Load(object sender, EventArgs e)
        {
            FormRecharge.Instance.ChangeTitle("使用说明");
        }

        private void InitializeComponent()
        {
            this.lblHelp = new Label();
            this.SuspendLayout();
            //
            // lblHelp
            //
            this.lblHelp.AutoSize = true;
            this.lblHelp.ForeColor = Color.FromArgb(86, 97, 132);
            this.lblHelp.Location = new Point(60, 40);
            this.lblHelp.Name = "lblHelp";
            this.lblHelp.Text = "1、填写充值金额并选择支付方式，点击“下一步”生成充值单；\r\n"
                + "2、按充值单号和金额完成支付，也可复制收款账号转账；\r\n"
                + "3、支付后在“充值中”页面点击“我已完成支付”，到账后余额即时增加；\r\n"
                + "4、也可点击“自助充值”在网页上完成充值。";
            //
            // PanelRecThird
            //
            this.BackColor = Color.White;
            this.ClientSize = new Size(720, 337);
            this.Controls.Add(this.lblHelp);
            this.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "PanelRecThird";
            this.Load += new EventHandler(this.PanelRecThird_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
