/*
 * Shows a skinned message box built on FormTemplate: the constructor stores content, caption,
 * button set and icon, and the Load handler renders them. ShowButtons maps the MessageBoxButtons
 * value onto three slot buttons filled from the right, so one-choice sets use the third slot and
 * two-choice sets the second and third, and it records the DialogResult each slot and the
 * title-bar close button return. SetButtonText overloads only take effect if called before the
 * form loads. A hidden auto-sizing label measures the text as one line, and its SizeChanged event
 * resizes the panel, text box, buttons and form by whole text lines.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BridaLio.Skins.Helpers;
using BridaLio.Tools;

namespace BridaLio.Skins.Forms
{

    public class FormMsgBox : FormTemplate
    {

        /// <summary>
        /// Slots that ShowButtons does not assign keep the default DialogResult.None.
        /// </summary>
        DialogResult _ResultFor1st;
        DialogResult _ResultFor2nd;
        DialogResult _ResultFor3rd;
        DialogResult _ResultForClose;

        /// <summary>
        /// Null until a SetButtonText overload runs; ShowButtons passes them to
        /// StringHelper.GetValue along with a default label.
        /// </summary>
        string _TextFor1st;
        string _TextFor2nd;
        string _TextFor3rd;

        /// <summary>
        /// Height of txtContent at the last resize; each resize moves everything by the difference
        /// from this value.
        /// </summary>
        int _OldHeight;

        private IContainer components;
        private PictureBox picIcon;
        private TextBox txtContent;
        private Label lblHelper;
        private BridaLio.Skins.Controls.ButtonControl btn3rd;
        private BridaLio.Skins.Controls.ButtonControl btn2nd;
        private BridaLio.Skins.Controls.ButtonControl btn1st;

        /// <summary>
        /// Private setters fix these at construction; ShowMessageBox reads them only at load.
        /// </summary>
        public string Content { get; private set; }
        public string Caption { get; private set; }
        public MessageBoxButtons Buttons { get; private set; }
        public MessageBoxIcon BoxIcon { get; private set; }

        /// <summary>
        /// 消息框构造函数
        /// <para> icon=Question: 问号 </para>
        /// <para> icon=Exclamation: 感叹号 </para>
        /// <para> icon=Hand: X </para>
        /// <para> icon=Asterisk: 小写i </para>
        /// </summary>
        /// <param name="content">显示内容</param>
        /// <param name="caption">窗口标题</param>
        /// <param name="buttons">显示按钮: OK/OKCancel/YesNo/YesNoCancel</param>
        /// <param name="icon">显示图标</param>
        public FormMsgBox(string content, string caption = "消息", MessageBoxButtons buttons = MessageBoxButtons.OK, MessageBoxIcon icon = MessageBoxIcon.Information)
            : base()
        {
            InitializeComponent();
            this.CenterToParent();

            this.Content = content;
            this.Caption = caption;
            this.Buttons = buttons;
            this.BoxIcon = icon;
        }

        private void FormMsgBox_Load(object sender, EventArgs e)
        {
            // Captured before the text is set, so the first resize is measured against the
            // designed height of 119.
            this._OldHeight = txtContent.Height;
            this.ShowMessageBox(this.Content);
        }

        private void FormMsgBox_Shown(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// The title-bar close button returns the result that ShowButtons chose for the current
        /// button set.
        /// </summary>
        protected override void OnCloseClicked(object sender, EventArgs e)
        {
            this.DialogResult = this._ResultForClose;
            this.Close();
        }

        /// <summary>
        /// 根据Content自适应高度
        /// </summary>
        private void lblHelper_SizeChanged(object sender, EventArgs e)
        {
            // Fires when ShowMessageBox sets the auto-sizing label's text, so the label's width is
            // the message laid out on one line.
            this.ResizeControls(this.lblHelper.Size);
        }

        private void btn1st_Click(object sender, EventArgs e)
        {
            this.DialogResult = this._ResultFor1st;
            this.Close();
        }

        private void btn2nd_Click(object sender, EventArgs e)
        {
            this.DialogResult = this._ResultFor2nd;
            this.Close();
        }

        private void btn3rd_Click(object sender, EventArgs e)
        {
            this.DialogResult = this._ResultFor3rd;
            this.Close();
        }

        /// <summary>
        /// 设置按钮文字，应用于 OK
        /// </summary>
        /// <param name="btnText"></param>
        public void SetButtonText(string btnText)
        {
            // A single label goes to the third slot, the only one the OK set shows.
            this._TextFor3rd = btnText;
        }

        /// <summary>
        /// 设置按钮文字，应用于 OKCancel、YesNo
        /// </summary>
        /// <param name="btnText"></param>
        public void SetButtonText(string btnText, string btnText2)
        {
            // Two labels fill the second and third slots, matching the two-button sets in
            // ShowButtons.
            this._TextFor2nd = btnText;
            this._TextFor3rd = btnText2;
        }

        /// <summary>
        /// 设置按钮文字 应用于 YesNoCancel
        /// </summary>
        /// <param name="btnText"></param>
        public void SetButtonText(string btnText, string btnText2, string btnText3)
        {
            // Three labels are for the sets that use every slot, such as YesNoCancel and
            // AbortRetryIgnore.
            this._TextFor1st = btnText;
            this._TextFor2nd = btnText2;
            this._TextFor3rd = btnText3;
        }


        private void ResizeControls(Size size)
        {
            // One-line width divided by the box width, rounded up, gives the line count; for
            // example a 700-pixel line in the 306-pixel box needs 3 lines, and with a font height
            // of 12 that is 36.
            int newHeight = (int)Math.Ceiling(size.Width * 1.0 / this.txtContent.Width) * this.txtContent.Font.Height;

            // Continuing the example from the designed 119, diff is -83, so the panel, text box,
            // buttons and form all shrink by 83 pixels.
            int diff = newHeight - this._OldHeight;
            this.panelMiddle.Height += diff;
            this.txtContent.Height += diff;
            // Recentres the icon vertically against the resized text box.
            this.picIcon.Top = this.txtContent.Top + (this.txtContent.Height - picIcon.Height) / 2;
            this.btn1st.Top += diff;
            this.btn2nd.Top += diff;
            this.btn3rd.Top += diff;
            this.Height += diff;
            this._OldHeight = newHeight;
        }

        /// <summary>
        /// 加载显示内容
        /// </summary>
        /// <param name="message"></param>
        private void ShowMessageBox(string message)
        {
            this.SetTitle(this.Caption);
            // Line breaks are stripped so the helper label's width is one continuous line; content
            // must not be null or Trim throws.
            string msg = message.Trim().Replace("\r", string.Empty).Replace("\n", string.Empty);
            // Setting this text resizes the label, which triggers ResizeControls.
            this.lblHelper.Text = msg;
            this.txtContent.Text = msg;
            ShowButtons();
            ShowBoxIcon();
        }

        private void ShowBoxIcon()
        {
            // None only hides the icon; the switch below still assigns the info image.
            if (this.BoxIcon == MessageBoxIcon.None)
            {
                this.picIcon.Visible = false;
            }
            else
            {
                this.picIcon.Visible = true;
            }

            // Exclamation, Hand and Asterisk share values with Warning, Error and Information, so
            // they land in those cases.
            switch (this.BoxIcon)
            {
                case MessageBoxIcon.Question:
                    this.picIcon.Image = Properties.Resources.ico_question;
                    break;

                case MessageBoxIcon.Warning:
                    this.picIcon.Image = Properties.Resources.ico_warning;
                    break;

                case MessageBoxIcon.Error:
                    this.picIcon.Image = Properties.Resources.ico_error;
                    break;

                case MessageBoxIcon.Information:
                default:
                    this.picIcon.Image = Properties.Resources.ico_info;
                    break;
            }
        }

        /// <summary> 
        /// 显示操作按钮
        /// </summary>
        private void ShowButtons()
        {
            // An empty label leaves its slot hidden, as the designer creates all three buttons
            // invisible.
            string btn1st = string.Empty;
            string btn2nd = string.Empty;
            string btn3rd = string.Empty;

            // Unlisted values fall to the default branch and behave like OK.
            switch (this.Buttons)
            {

                case MessageBoxButtons.OKCancel:
                    btn2nd = StringHelper.GetValue(this._TextFor2nd, "确定", true);
                    this._ResultFor2nd = DialogResult.OK;
                    btn3rd = StringHelper.GetValue(this._TextFor3rd, "取消", true);
                    this._ResultFor3rd = DialogResult.Cancel;
                    this._ResultForClose = DialogResult.Cancel;
                    break;

                case MessageBoxButtons.YesNo:
                    btn2nd = StringHelper.GetValue(this._TextFor2nd, "是", true);
                    this._ResultFor2nd = DialogResult.Yes;
                    btn3rd = StringHelper.GetValue(this._TextFor3rd, "否", true);
                    this._ResultFor3rd = DialogResult.No;
                    this._ResultForClose = DialogResult.No;
                    break;

                case MessageBoxButtons.YesNoCancel:
                    btn1st = StringHelper.GetValue(this._TextFor1st, "是", true);
                    this._ResultFor1st = DialogResult.Yes;
                    btn2nd = StringHelper.GetValue(this._TextFor2nd, "否", true);
                    this._ResultFor2nd = DialogResult.No;
                    btn3rd = StringHelper.GetValue(this._TextFor3rd, "取消", true);
                    this._ResultFor3rd = DialogResult.Cancel;
                    this._ResultForClose = DialogResult.Cancel;
                    break;

                case MessageBoxButtons.RetryCancel:
                    btn2nd = StringHelper.GetValue(this._TextFor2nd, "重试", true);
                    this._ResultFor2nd = DialogResult.Retry;
                    btn3rd = StringHelper.GetValue(this._TextFor3rd, "取消", true);
                    this._ResultFor3rd = DialogResult.Cancel;
                    this._ResultForClose = DialogResult.Cancel;
                    break;

                case MessageBoxButtons.AbortRetryIgnore:
                    btn1st = StringHelper.GetValue(this._TextFor1st, "中止", true);
                    this._ResultFor1st = DialogResult.Abort;
                    btn2nd = StringHelper.GetValue(this._TextFor2nd, "重试", true);
                    this._ResultFor2nd = DialogResult.Retry;
                    btn3rd = StringHelper.GetValue(this._TextFor3rd, "忽略", true);
                    this._ResultFor3rd = DialogResult.Ignore;
                    // Closing the window yields Ignore, as the third button does.
                    this._ResultForClose = DialogResult.Ignore;
                    break;

                case MessageBoxButtons.OK:
                default:
                    btn3rd = StringHelper.GetValue(this._TextFor3rd, "确定", true);
                    this._ResultFor3rd = DialogResult.OK;
                    this._ResultForClose = DialogResult.OK;
                    break;
            }

            // Buttons are only ever shown here, never hidden again.
            if (!string.IsNullOrEmpty(btn1st))
            {
                this.btn1st.Text = btn1st;
                this.btn1st.Show();
            }

            if (!string.IsNullOrEmpty(btn2nd))
            {
                this.btn2nd.Text = btn2nd;
                this.btn2nd.Show();
            }

            if (!string.IsNullOrEmpty(btn3rd))
            {
                this.btn3rd.Text = btn3rd;
                this.btn3rd.Show();
            }
        }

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
            this.picIcon = new PictureBox();
            this.txtContent = new TextBox();
            this.lblHelper = new Label();
            this.btn2nd = new BridaLio.Skins.Controls.ButtonControl();
            this.btn1st = new BridaLio.Skins.Controls.ButtonControl();
            this.btn3rd = new BridaLio.Skins.Controls.ButtonControl();
            this.panelMiddle.SuspendLayout();
            this.panelBackground.SuspendLayout();
            ((ISupportInitialize)(this.picIcon)).BeginInit();
            this.SuspendLayout();
            // 
            // panelMiddle
            // 
            this.panelMiddle.Controls.Add(this.btn3rd);
            this.panelMiddle.Controls.Add(this.btn2nd);
            this.panelMiddle.Controls.Add(this.btn1st);
            this.panelMiddle.Controls.Add(this.lblHelper);
            this.panelMiddle.Controls.Add(this.picIcon);
            this.panelMiddle.Controls.Add(this.txtContent);
            this.panelMiddle.Size = new Size(376, 196);
            // 
            // btnMin
            // 
            this.btnMin.FlatAppearance.BorderSize = 0;
            this.btnMin.Location = new Point(323, 1);
            // 
            // btnClose
            // 
            this.btnClose.FlatAppearance.BorderSize = 0;
            this.btnClose.Location = new Point(352, 1);
            // 
            // panelBackground
            // 
            this.panelBackground.Size = new Size(380, 230);
            // 
            // btnIcon
            // 
            this.btnIcon.FlatAppearance.BorderSize = 0;
            // 
            // picIcon
            // 
            this.picIcon.BackgroundImageLayout = ImageLayout.Center;
            this.picIcon.Location = new Point(17, 63);
            this.picIcon.Name = "picIcon";
            this.picIcon.Size = new Size(32, 32);
            this.picIcon.TabIndex = 4;
            this.picIcon.TabStop = false;
            // 
            // txtContent
            // 
            this.txtContent.BackColor = Color.White;
            this.txtContent.BorderStyle = BorderStyle.None;
            this.txtContent.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.txtContent.ForeColor = Color.FromArgb(99, 99, 99);
            this.txtContent.Location = new Point(53, 21);
            this.txtContent.Multiline = true;
            this.txtContent.Name = "txtContent";
            this.txtContent.ReadOnly = true;
            this.txtContent.Size = new Size(306, 119);
            this.txtContent.TabIndex = 1000;
            // 
            // lblHelper
            // 
            this.lblHelper.AutoSize = true;
            this.lblHelper.BorderStyle = BorderStyle.Fixed3D;
            this.lblHelper.Location = new Point(10, 162);
            this.lblHelper.Name = "lblHelper";
            this.lblHelper.Size = new Size(43, 14);
            this.lblHelper.TabIndex = 1001;
            this.lblHelper.Text = "小帮手";
            this.lblHelper.Visible = false;
            this.lblHelper.SizeChanged += new EventHandler(this.lblHelper_SizeChanged);
            // 
            // btn2nd
            // 
            this.btn2nd.BackColor = Color.Transparent;
            this.btn2nd.Cursor = Cursors.Hand;
            this.btn2nd.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.btn2nd.Image = null;
            this.btn2nd.ImageHeight = 18;
            this.btn2nd.ImageTextPadding = 0;
            this.btn2nd.ImageWidth = 18;
            this.btn2nd.Location = new Point(168, 158);
            this.btn2nd.Margin = new Padding(0);
            this.btn2nd.Name = "btn2nd";
            this.btn2nd.Size = new Size(94, 24);
            this.btn2nd.TabIndex = 2;
            this.btn2nd.Text = "按钮二";
            this.btn2nd.TextImageRelation = TextImageRelation.Overlay;
            this.btn2nd.Visible = false;
            this.btn2nd.Click += new EventHandler(this.btn2nd_Click);
            // 
            // btn1st
            // 
            this.btn1st.BackColor = Color.Transparent;
            this.btn1st.Cursor = Cursors.Hand;
            this.btn1st.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.btn1st.Image = null;
            this.btn1st.ImageHeight = 18;
            this.btn1st.ImageTextPadding = 0;
            this.btn1st.ImageWidth = 18;
            this.btn1st.Location = new Point(69, 158);
            this.btn1st.Margin = new Padding(0);
            this.btn1st.Name = "btn1st";
            this.btn1st.Size = new Size(94, 24);
            this.btn1st.TabIndex = 1;
            this.btn1st.Text = "按钮一";
            this.btn1st.TextImageRelation = TextImageRelation.Overlay;
            this.btn1st.Visible = false;
            this.btn1st.Click += new EventHandler(this.btn1st_Click);
            // 
            // btn3rd
            // 
            this.btn3rd.BackColor = Color.Transparent;
            this.btn3rd.Cursor = Cursors.Hand;
            this.btn3rd.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.btn3rd.Image = null;
            this.btn3rd.ImageHeight = 18;
            this.btn3rd.ImageTextPadding = 0;
            this.btn3rd.ImageWidth = 18;
            this.btn3rd.Location = new Point(267, 158);
            this.btn3rd.Margin = new Padding(0);
            this.btn3rd.Name = "btn3rd";
            this.btn3rd.Size = new Size(94, 24);
            this.btn3rd.TabIndex = 3;
            this.btn3rd.Text = "按钮三";
            this.btn3rd.TextImageRelation = TextImageRelation.Overlay;
            this.btn3rd.Visible = false;
            this.btn3rd.Click += new EventHandler(this.btn3rd_Click);
            // 
            // FormMsgBox
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.ClientSize = new Size(380, 230);
            this.Location = new Point(0, 0);
            this.Name = "FormMsgBox";
            this.Text = "消息框";
            this.Load += new EventHandler(this.FormMsgBox_Load);
            this.Shown += new EventHandler(this.FormMsgBox_Shown);
            this.panelMiddle.ResumeLayout(false);
            this.panelMiddle.PerformLayout();
            this.panelBackground.ResumeLayout(false);
            this.panelBackground.PerformLayout();
            ((ISupportInitialize)(this.picIcon)).EndInit();
            this.ResumeLayout(false);
        }

    }

}
