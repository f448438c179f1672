using BridaLio.Skins.Forms;
using Client.Panels;
using System.Drawing;
using System.Windows.Forms;

namespace Client.Forms
{
    /// <summary>
    /// 一个订单的详情窗口，内嵌订单留言面板
    /// </summary>
    public class FormOrderDetails : FormTemplate
    {
        public static FormOrderDetails Instance = null;

        public string OrderNo { get; private set; }

        public FormOrderDetails(string orderNo)
            : base("订单详情 " + orderNo)
        {
            Instance = this;
            OrderNo = orderNo;
            this.ClientSize = new Size(1012, 536);
            this.panelMiddle.Size = new Size(1008, 500);
            this.btnClose.Location = new Point(985, 1);
            this.btnMin.Location = new Point(958, 1);
            this.StartPosition = FormStartPosition.CenterScreen;

            var panel = new PanelOrderDetailsMessages() { TopLevel = false, Dock = DockStyle.Fill };
            this.panelMiddle.Controls.Add(panel);
            this.Load += (s, e) => panel.Show();
        }
    }
}
