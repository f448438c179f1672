/*
 * Provides the title bar for the forms built on it: icon, title text, minimize and close buttons,
 * and an optional vertical gradient behind the title area. Both constructors run the same setup:
 * they build the layout, center the form, register the paint handler and set the window icon.
 * Pressing the background panel, the title or the icon hands the drag to Windows through user32
 * calls. The close button goes through the virtual OnCloseClicked, so a subclass can pick the
 * DialogResult it returns.
 */
using BridaLio.Skins.Helpers;
using BridaLio.Tools;
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace BridaLio.Skins.Forms
{

    public partial class FormTemplate : Form
    {
        #region 窗体移动
        [System.Runtime.InteropServices.DllImport("user32.dll")]
        public static extern bool ReleaseCapture();

        [System.Runtime.InteropServices.DllImport("user32.dll")]
        public static extern bool SendMessage(IntPtr hwnd, int wMsg, int wParam, int lParam);
        #endregion

        public FormTemplate()
        {
            InitializeComponent();
            this.CenterToParent();
            // This is a static setting, so it turns off cross-thread checks for every control in
            // the process, not only for this form.
            Control.CheckForIllegalCrossThreadCalls = false;
            SetColors();

            this.Icon = Properties.Resources.logo;
            // The title bar icon shows the same image as the window icon, converted to a bitmap.
            this.btnIcon.Image = this.Icon.ToBitmap();
        }

        public FormTemplate(string formTitle)
        {
            InitializeComponent();
            this.CenterToParent();
            Control.CheckForIllegalCrossThreadCalls = false;
            SetColors();

            this.Icon = Properties.Resources.logo;
            this.btnIcon.Image = this.Icon.ToBitmap();
            // This is the only difference from the parameterless constructor. The title is
            // assigned directly here, not through SetTitle.
            this.lblTitle.Text = formTitle;
        }

        private Color _CaptionBackColorBottom = Color.Empty;

        /// <summary>
        /// 标题栏背景的上部颜色，也是窗体边框的颜色
        /// </summary>
        public Color CaptionBackColorTop
        {
            get { return panelBackground.BackColor; }
            set { panelBackground.BackColor = value; }
        }

        /// <summary>
        /// 标题栏背景的下部颜色，标题栏由上部颜色渐变到此颜色
        /// </summary>
        public Color CaptionBackColorBottom
        {
            get { return _CaptionBackColorBottom; }
            set
            {
                _CaptionBackColorBottom = value;
                // Invalidate forces PanelBackground_Paint to run again, so the new gradient shows
                // at once.
                panelBackground.Invalidate();
            }
        }

        public void SetTitle(string title)
        {
            lblTitle.Text = StringHelper.GetValue(title, true);
        }

        /// <summary>
        /// Capture is released first so the control that got the press no longer holds the mouse
        /// when the message below starts the drag. The background panel, title and icon all use
        /// this handler, so any of them moves the window.
        /// </summary>
        private void FormTitle_MouseDown(object sender, MouseEventArgs e)
        {
            ReleaseCapture();
            SendMessage(this.Handle, 0x0112, 0xF012, 0);
        }

        private void btnMin_Click(object sender, EventArgs e)
        {
            this.WindowState = FormWindowState.Minimized;
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            OnCloseClicked(sender, e);
        }

        /// <summary>
        /// The default result is Cancel; subclasses override this to return their own close result.
        /// </summary>
        protected virtual void OnCloseClicked(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        /// <summary>
        /// 设置背景色
        /// </summary>
        private void SetColors()
        {
            this.panelBackground.BackColor = Constants.COLOR_BG;
            this.panelBackground.Paint += PanelBackground_Paint;
        }

        private void PanelBackground_Paint(object sender, PaintEventArgs e)
        {
            // With no bottom color set, nothing is drawn, and the title area keeps the panel's
            // plain BackColor, which is also the top color.
            if (_CaptionBackColorBottom.IsEmpty)
            {
                return;
            }
            // The gradient covers the full panel width, from the top of the panel down to where
            // panelMiddle starts, which is the title bar strip.
            var rect = new Rectangle(0, 0, panelBackground.Width, panelMiddle.Top);
            // The brush is created for each paint and disposed right after the fill.
            using (var brush = new LinearGradientBrush(rect, CaptionBackColorTop, _CaptionBackColorBottom, LinearGradientMode.Vertical))
            {
                e.Graphics.FillRectangle(brush, rect);
            }
        }
    }
}
