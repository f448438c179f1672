/*
 * Dialog that asks for a template name. OK passes the text box contents through
 * StringHelper.GetValue. A null or empty result shows a warning and keeps the dialog open.
 * Otherwise the result is stored in TemplateName and the dialog closes with DialogResult.OK, while
 * Cancel closes with DialogResult.Cancel.
 */
using BridaLio.Skins.Forms;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BridaLio.Skins.Helpers;
using BridaLio.Tools;

namespace Client.Forms
{
    public class FormCreateTemplate : FormTemplate
    {
        private Label label1;
        private Controls.TextBoxControl txtTemplateName;
        private Button btnOK;
        private Button btnCancel;

        /// <summary>
        /// Read this only after DialogResult.OK, because a rejected OK attempt can leave it null or
        /// empty.
        /// </summary>
        public string TemplateName { get; private set; }

        private IContainer components = null;

        public FormCreateTemplate()
            : base("新建模板")
        {
            InitializeComponent();

            this.CenterToParent();
        }

        private void FormCreateTemplate_Load(object sender, EventArgs e)
        {
            // Replaces the blue back colour set in InitializeComponent with the shared
            // Constants.COLOR_BG once the form loads.
            btnOK.BackColor = Constants.COLOR_BG;
        }

        private void BtnOK_Click(object sender, EventArgs e)
        {
            TemplateName = StringHelper.GetValue(txtTemplateName.Text, true);

            // Returning before DialogResult is set keeps the dialog open so the user can correct
            // the name.
            if (string.IsNullOrEmpty(TemplateName))
            {
                MsgBoxHelper.ShowWarning("请输入有效的模板名称。", this);
                return;
            }

            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void BtnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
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
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FormCreateTemplate));
            this.label1 = new Label();
            this.txtTemplateName = new Controls.TextBoxControl();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            this.panelMiddle.SuspendLayout();
            this.SuspendLayout();
            //
            // btnMin
            //
            this.btnMin.FlatAppearance.BorderColor = Color.FromArgb(68, 126, 255);
            this.btnMin.FlatAppearance.BorderSize = 0;
            this.btnMin.FlatAppearance.MouseDownBackColor = Color.Transparent;
            this.btnMin.FlatAppearance.MouseOverBackColor = Color.Transparent;
            this.btnMin.Location = new Point(260, 6);
            this.btnMin.TabIndex = 1;
            //
            // panelMiddle
            //
            this.panelMiddle.BackColor = Color.White;
            this.panelMiddle.Controls.Add(this.btnOK);
            this.panelMiddle.Controls.Add(this.btnCancel);
            this.panelMiddle.Controls.Add(this.txtTemplateName);
            this.panelMiddle.Controls.Add(this.label1);
            this.panelMiddle.Size = new Size(320, 174);
            //
            // btnClose
            //
            this.btnClose.FlatAppearance.BorderColor = Color.FromArgb(68, 126, 255);
            this.btnClose.FlatAppearance.BorderSize = 0;
            this.btnClose.FlatAppearance.MouseDownBackColor = Color.Transparent;
            this.btnClose.FlatAppearance.MouseOverBackColor = Color.Transparent;
            this.btnClose.Location = new Point(288, 6);
            this.btnClose.TabIndex = 2;
            //
            // label1
            //
            this.label1.AutoSize = true;
            this.label1.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.label1.ForeColor = Color.FromArgb(99, 99, 99);
            this.label1.Location = new Point(21, 43);
            this.label1.Name = "label1";
            this.label1.Size = new Size(56, 17);
            this.label1.TabIndex = 79;
            this.label1.Text = "模板名称";
            //
            // txtTemplateName
            //
            this.txtTemplateName.BackColor = Color.FromArgb(244, 246, 250);
            this.txtTemplateName.BorderColor = Color.FromArgb(227, 233, 243);
            this.txtTemplateName.BorderStyle = BorderStyle.FixedSingle;
            this.txtTemplateName.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.txtTemplateName.ForeColor = Color.FromArgb(86, 97, 132);
            this.txtTemplateName.Location = new Point(83, 40);
            this.txtTemplateName.Multiline = true;
            this.txtTemplateName.Name = "txtTemplateName";
            this.txtTemplateName.Size = new Size(180, 24);
            this.txtTemplateName.TabIndex = 3;
            //
            // btnOK
            //
            this.btnOK.BackColor = Color.FromArgb(20, 130, 255);
            this.btnOK.DialogResult = DialogResult.None;
            this.btnOK.FlatAppearance.BorderSize = 0;
            this.btnOK.FlatStyle = FlatStyle.Flat;
            this.btnOK.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.btnOK.ForeColor = Color.White;
            this.btnOK.Location = new Point(192, 106);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(48, 24);
            this.btnOK.TabIndex = 5;
            this.btnOK.Text = "确定";
            this.btnOK.UseVisualStyleBackColor = false;
            this.btnOK.Click += new EventHandler(this.BtnOK_Click);
            //
            // btnCancel
            //
            this.btnCancel.BackColor = Color.FromArgb(176, 183, 220);
            this.btnCancel.FlatAppearance.BorderSize = 0;
            this.btnCancel.FlatStyle = FlatStyle.Flat;
            this.btnCancel.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.btnCancel.ForeColor = Color.White;
            this.btnCancel.Location = new Point(96, 106);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(48, 24);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new EventHandler(this.BtnCancel_Click);
            //
            // FormCreateTemplate
            //
            this.AutoScaleMode = AutoScaleMode.None;
            this.CaptionBackColorBottom = Color.FromArgb(250, 103, 63);
            this.CaptionBackColorTop = Color.FromArgb(250, 103, 63);
            this.ClientSize = new Size(320, 214);
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.Location = new Point(0, 0);
            this.Name = "FormCreateTemplate";
            this.Text = "新建模板";
            this.Load += new EventHandler(this.FormCreateTemplate_Load);
            this.panelMiddle.ResumeLayout(false);
            this.panelMiddle.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
