/*
 * Borderless form that shows ResDoubleDetail applications in a ListBox. SetList fills the list,
 * and the Format handler draws each entry as nickname and content. Every selection change raises
 * LoadMessageHandler with the selected item, or ClearMessageHandler when nothing is selected.
 * GetCurrentApplyID reads the same selection.
 */
using BridaLio.Models;
using BridaLio.Tools;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Client.Panels
{
    /// <summary>
    /// 双排申请列表：选中一条申请时载入其消息，未选中时清空
    /// </summary>
    public class PanelApplyList : Form
    {
        private ListBox lstApply;

        public event LoadDoubleMessageHandler LoadMessageHandler;

        public event ClearDoubleMessageHandler ClearMessageHandler;

        public PanelApplyList()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 显示申请列表，有申请时为 true
        /// </summary>
        public bool SetList(List<ResDoubleDetail> list)
        {
            // The list is cleared before the null or empty check. A null or empty list therefore
            // still removes the previous entries, and the method returns false.
            lstApply.Items.Clear();
            if (list == null || list.Count == 0)
            {
                return false;
            }
            foreach (var detail in list)
            {
                // The item itself is stored rather than a string, so the selection handlers and
                // GetCurrentApplyID can cast it back. The text that is shown comes from
                // LstApply_Format.
                lstApply.Items.Add(detail);
            }
            return true;
        }

        /// <summary>
        /// 选中申请的ID，未选中时为 0
        /// </summary>
        public int GetCurrentApplyID()
        {
            var detail = lstApply.SelectedItem as ResDoubleDetail;
            // 0 means that no application is selected.
            return detail == null ? 0 : detail.Id;
        }

        private void LstApply_SelectedIndexChanged(object sender, EventArgs e)
        {
            var detail = lstApply.SelectedItem as ResDoubleDetail;
            if (detail != null)
            {
                LoadMessageHandler?.Invoke(detail);
            }
            else
            {
                ClearMessageHandler?.Invoke();
            }
        }

        private void LstApply_Format(object sender, ListControlConvertEventArgs e)
        {
            var detail = (ResDoubleDetail)e.ListItem;
            // Because FormattingEnabled is set, this runs for each item that is shown. The text is
            // nickname, a full-width colon, and content, with each part first passed through
            // GetValue(true).
            e.Value = string.Format("{0}：{1}", detail.Nickname.GetValue(true), detail.Content.GetValue(true));
        }

        private void InitializeComponent()
        {
            this.lstApply = new ListBox();
            this.SuspendLayout();
            //
            // lstApply
            //
            this.lstApply.BorderStyle = BorderStyle.None;
            this.lstApply.Dock = DockStyle.Fill;
            this.lstApply.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.lstApply.ForeColor = Color.FromArgb(86, 97, 132);
            this.lstApply.FormattingEnabled = true;
            this.lstApply.ItemHeight = 24;
            this.lstApply.Name = "lstApply";
            this.lstApply.Format += new ListControlConvertEventHandler(this.LstApply_Format);
            this.lstApply.SelectedIndexChanged += new EventHandler(this.LstApply_SelectedIndexChanged);
            //
            // PanelApplyList
            //
            this.BackColor = Color.White;
            this.ClientSize = new Size(238, 505);
            this.Controls.Add(this.lstApply);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Dock = DockStyle.Fill;
            this.Name = "PanelApplyList";
            this.ResumeLayout(false);
        }
    }
}
