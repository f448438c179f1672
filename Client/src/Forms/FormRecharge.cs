/*
 * Runs a recharge window whose four step panels share pnlContainer, switched by selecting hidden
 * tab buttons through a TabHelper. Load links each hidden button to a panel type and opens the
 * first step; the public Show methods let other code move to later steps, and Recharge carries the
 * current recharge between them. The shortcut row opens the self-service page or a notice in the
 * browser, or copies the user's ID or a project-specific payee account to the clipboard.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using Client.Panels;
using BridaLio.Skins.Forms;
using BridaLio.Skins.Helpers;

using CCWin.SkinControl;
using BridaLio.BLL;
using BridaLio.Tools;
using BridaLio.Models;
using System.Diagnostics;
using BridaLio.Ctrls;

namespace Client.Forms
{
    public partial class FormRecharge : FormTemplate
    {
        /// <summary>
        /// Each constructor overwrites this, so it refers to the most recently created form.
        /// </summary>
        public static FormRecharge Instance = null;

        /// <summary>
        /// 当前这笔充值，由各步骤面板共用
        /// </summary>
        public RechargeInfoAdd Recharge { get; set; }

        /// <summary>
        /// SelectTab calls rely on the links InitTabsAndPanels makes during Load.
        /// </summary>
        private readonly TabHelper m_TabHelper = new TabHelper();
        /// <summary>
        /// 保存传入的按钮背景图片
        /// </summary>
        private readonly Dictionary<Button, Tuple<Bitmap, Bitmap>> _TabBgImages = new Dictionary<Button, Tuple<Bitmap, Bitmap>>();

        public FormRecharge()
            : base("充值")
        {
            InitializeComponent();
            CenterToParent();
            CheckForIllegalCrossThreadCalls = false;
            MaximizedBounds = Screen.PrimaryScreen.WorkingArea;
            Instance = this;
            lblShortcut.ForeColor = Constants.COLOR_BG;
            lblNotice.LinkColor = Constants.COLOR_BG;
        }


        private void FormRecharge_Load(object sender, EventArgs e)
        {
            // The template's own buttons are hidden; panel1's minimize and close pair takes their
            // place.
            btnClose.Visible = false;
            btnMin.Visible = false;

            InitTabsAndPanels();
            m_TabHelper.SelectTab(btnFirst);
        }
        /// <summary>
        /// 跳转到充值中页面
        /// </summary>
        public void ShowRecSecond()
        {
            m_TabHelper.SelectTab(btnSecond);
        }
        /// <summary>
        /// 跳转到使用说明页面
        /// </summary>
        public void ShowRecThird()
        {
            // Maximizes and drops the border before showing the third step, then stretches the
            // divider line to the new width.
            WindowState = FormWindowState.Maximized;
            skinLine1.Width = this.Width;
            FormBorderStyle = FormBorderStyle.None;
            m_TabHelper.SelectTab(btnThird);
        }

        internal void ShowRecSuccess()
        {
            m_TabHelper.SelectTab(btnSuccess);
        }


        protected void InitTabsAndPanels()
        {
            // 必须要先指定panel列表和更新方法
            m_TabHelper.Panels = pnlContainer.Controls;
            m_TabHelper.UpdateTabButton = UpdateTab;

            // Height leaves room for the rows above the panels: a 720x440 form gives 720x337, the
            // height pnlContainer has in the designer.
            var size = new Size(Width, Height - 103);

            m_TabHelper.LinkTabToForm<PanelRecFirst>(btnFirst, size, DockStyle.Fill);
            m_TabHelper.LinkTabToForm<PanelRecSecond>(btnSecond, size, DockStyle.Fill);
            m_TabHelper.LinkTabToForm<PanelRecThird>(btnThird, size, DockStyle.Fill);
            m_TabHelper.LinkTabToForm<PanelRecSuccess>(btnSuccess, size, DockStyle.Fill);
        }

        public void ChangeTitle(string title)
        {
            SetTitle(title);
        }

        /// <summary>
        /// Does nothing; the tab buttons are never shown, so selection changes no button look.
        /// </summary>
        protected void UpdateTab(Button button, bool selected)
        {

        }

        private void BtnAutoRec_Click(object sender, EventArgs e)
        {
            // The current account token goes in the ticket query parameter.
            string url = $"{Constants.HOST}finance/charge?ticket={AccountHelper.GetToken()}";
            Process.Start(url);
        }

        private void BtnCopyID_Click(object sender, EventArgs e)
        {
            UserInfo userInfo = AccountBLL.Query();
            Clipboard.SetText(StringHelper.GetValue(userInfo.account_name, true));
            MsgBoxHelper.ShowMessage("已复制ID到剪贴板。", this);

        }

        private void BtnCopyFeeNO_Click(object sender, EventArgs e)
        {
            // Only the two matching project names (after trimming) copy an account; any other name
            // leaves the clipboard as it was but still shows the confirmation.
            if (Constants.PROJECT_NAME.Trim() == "garrotra")
                Clipboard.SetText("chongzhi@shop-one.example");
            else if (Constants.PROJECT_NAME.Trim() == "bravator")
                Clipboard.SetText("chongzhi@shop-two.example");
            MsgBoxHelper.ShowMessage("已复制收款账号到剪贴板。", this);
        }

        private void Btn_newMini_Click(object sender, EventArgs e)
        {
            this.WindowState = FormWindowState.Minimized;
        }

        private void Btn_newClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void LblNotice_Click(object sender, EventArgs e)
        {
            Process.Start($"{Constants.HOST}help/show/73");
        }
    }
}
