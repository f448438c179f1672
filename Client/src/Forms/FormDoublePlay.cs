using BridaLio.BLL;
using BridaLio.Models;
using BridaLio.Skins.Forms;
using Client.Panels;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Client.Forms
{
    /// <summary>
    /// 一个订单的双排窗口：载入该订单收到的双排申请并显示双排面板
    /// </summary>
    public class FormDoublePlay : FormTemplate
    {
        public static FormDoublePlay Instance = null;

        public List<ResDoubleDetail> DoubleDetails { get; private set; }

        public FormDoublePlay(string orderNo)
            : base("双排 " + orderNo)
        {
            Instance = this;
            DoubleDetails = DoubleBLL.GetDoulbeDetail(orderNo);
            this.ClientSize = new Size(1012, 586);
            this.panelMiddle.Size = new Size(1008, 550);
            this.btnClose.Location = new Point(985, 1);
            this.btnMin.Location = new Point(958, 1);
            this.StartPosition = FormStartPosition.CenterScreen;

            var panel = new PanelDoubleDetails() { TopLevel = false, Dock = DockStyle.Fill };
            this.panelMiddle.Controls.Add(panel);
            this.Load += (s, e) => panel.Show();
        }
    }
}
