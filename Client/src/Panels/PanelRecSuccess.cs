/*
 * Last recharge step. On load it reloads the account through AccountHelper and shows the recharged
 * amount together with the available balance.
 */
using BridaLio.BLL;
using Client.Forms;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Client.Panels
{
    /// <summary>
    /// 充值成功
    /// </summary>
    public class PanelRecSuccess : Form
    {
        private Label lblSuccess;

        public PanelRecSuccess()
        {
            InitializeComponent();
        }

        private void PanelRecSuccess_Load(object sender, EventArgs e)
        {
            FormRecharge.Instance.ChangeTitle("充值成功");
            // Refresh runs before GetBalance is read, so the label shows the balance as it was
            // just reloaded.
            AccountHelper.Refresh();
            lblSuccess.Text = string.Format("充值成功，{0} 元已充入您的余额。\r\n当前可用余额：{1} 元",
                FormRecharge.Instance.Recharge.amount, AccountHelper.GetBalance());
        }

        private void InitializeComponent()
        {
            this.lblSuccess = new Label();
            this.SuspendLayout();
            //
            // lblSuccess
            //
            this.lblSuccess.AutoSize = true;
            this.lblSuccess.ForeColor = Color.FromArgb(86, 97, 132);
            this.lblSuccess.Location = new Point(200, 80);
            this.lblSuccess.Name = "lblSuccess";
            //
            // PanelRecSuccess
            //
            this.BackColor = Color.White;
            this.ClientSize = new Size(720, 337);
            this.Controls.Add(this.lblSuccess);
            this.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "PanelRecSuccess";
            this.Load += new EventHandler(this.PanelRecSuccess_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
