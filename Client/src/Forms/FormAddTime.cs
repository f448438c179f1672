/*
 * Modal dialog that reads a whole number of hours for an order and submits it through
 * OrderBLL.AddTime while a loading indicator is shown, with no pay password step. The constructor
 * stores the order number that the OK handler uses. Returned text means failure and keeps the
 * dialog open, while an empty result closes it with OK. The cancel and close buttons end with
 * Cancel.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Client.Controls;
using BridaLio.BLL;
using BridaLio.Skins.Forms;
using BridaLio.Skins.Helpers;
using BridaLio.Tools;

namespace Client.Forms
{
    public class FormAddTime : FormTemplate
    {
        private Label label4;
        private Label label1;
        private BridaLio.Skins.Controls.ButtonControl btnOK;
        private TextBoxControl txtHour;
        private Button btnCancel;

        /// <summary>
        /// 临时存储传入的记录编号
        /// </summary>
        private readonly string _OrderNo = string.Empty;

        private IContainer components = null;

        public FormAddTime(string orderNo)
            : base("补时")
        {
            InitializeComponent();
            CenterToParent();
            _OrderNo = orderNo;
        }

        #region 按钮

        /// <summary>
        /// 确定按钮
        /// </summary>
        private void BtnOK_Click(object sender, EventArgs e)
        {
            // Only values of 1 or more pass the check below, and the fallback 0 is rejected like a
            // negative entry.
            var addHour = txtHour.Text.ToInt32(0);

            // 时间
            if (addHour <= 0)
            {
                MsgBoxHelper.ShowWarning("请您填写有效的时间数值。", this);
                txtHour.Focus();
                return;
            }

            // 定义一个结果
            var result = LoadingHelper.Load<string>(this, () => OrderBLL.AddTime(_OrderNo, addHour));

            // 有错误
            if (result.IsValid())
            {
                // The dialog stays open after an error so the hours can be corrected and sent
                // again.
                MsgBoxHelper.ShowError(result, this);
            }
            else
            {
                this.DialogResult = DialogResult.OK;
                Close();
            }
        }

        /// <summary>
        /// 返回按钮
        /// </summary>
        private void BtnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        #endregion

        #region 窗体设计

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
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FormAddTime));
            this.label4 = new Label();
            this.label1 = new Label();
            this.btnOK = new BridaLio.Skins.Controls.ButtonControl();
            this.txtHour = new TextBoxControl();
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
            this.btnMin.Location = new Point(264, 6);
            this.btnMin.TabIndex = 1;
            //
            // panelMiddle
            //
            this.panelMiddle.BackColor = Color.White;
            this.panelMiddle.Controls.Add(this.btnCancel);
            this.panelMiddle.Controls.Add(this.txtHour);
            this.panelMiddle.Controls.Add(this.btnOK);
            this.panelMiddle.Controls.Add(this.label4);
            this.panelMiddle.Controls.Add(this.label1);
            this.panelMiddle.Size = new Size(320, 142);
            //
            // btnClose
            //
            this.btnClose.DialogResult = DialogResult.Cancel;
            this.btnClose.FlatAppearance.BorderColor = Color.FromArgb(68, 126, 255);
            this.btnClose.FlatAppearance.BorderSize = 0;
            this.btnClose.FlatAppearance.MouseDownBackColor = Color.Transparent;
            this.btnClose.FlatAppearance.MouseOverBackColor = Color.Transparent;
            this.btnClose.Location = new Point(292, 6);
            this.btnClose.TabIndex = 2;
            //
            // label4
            //
            this.label4.AutoSize = true;
            this.label4.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.label4.ForeColor = Color.FromArgb(86, 97, 132);
            this.label4.Location = new Point(232, 34);
            this.label4.Name = "label4";
            this.label4.Size = new Size(32, 17);
            this.label4.TabIndex = 84;
            this.label4.Text = "小时";
            //
            // label1
            //
            this.label1.AutoSize = true;
            this.label1.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.label1.ForeColor = Color.FromArgb(86, 97, 132);
            this.label1.Location = new Point(30, 34);
            this.label1.Name = "label1";
            this.label1.Size = new Size(68, 17);
            this.label1.TabIndex = 79;
            this.label1.Text = "增加时间：";
            //
            // btnOK
            //
            this.btnOK.BackColor = Color.Transparent;
            this.btnOK.Cursor = Cursors.Hand;
            this.btnOK.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.btnOK.FontStyle = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.btnOK.Image = null;
            this.btnOK.ImageHeight = 18;
            this.btnOK.ImageTextPadding = 0;
            this.btnOK.ImageWidth = 18;
            this.btnOK.Location = new Point(178, 81);
            this.btnOK.Margin = new Padding(0);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(48, 24);
            this.btnOK.TabIndex = 5;
            this.btnOK.Text = "确定";
            this.btnOK.TextImageRelation = TextImageRelation.Overlay;
            this.btnOK.Click += new EventHandler(this.BtnOK_Click);
            //
            // txtHour
            //
            this.txtHour.BackColor = Color.FromArgb(244, 246, 250);
            this.txtHour.BorderColor = Color.FromArgb(227, 233, 243);
            this.txtHour.BorderStyle = BorderStyle.FixedSingle;
            this.txtHour.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.txtHour.ForeColor = Color.FromArgb(86, 97, 132);
            this.txtHour.HotColor = Color.FromArgb(227, 233, 243);
            this.txtHour.Location = new Point(94, 31);
            this.txtHour.Multiline = true;
            this.txtHour.Name = "txtHour";
            this.txtHour.Size = new Size(132, 24);
            this.txtHour.TabIndex = 3;
            //
            // btnCancel
            //
            this.btnCancel.BackColor = Color.FromArgb(176, 183, 220);
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.FlatAppearance.BorderSize = 0;
            this.btnCancel.FlatStyle = FlatStyle.Flat;
            this.btnCancel.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.btnCancel.ForeColor = Color.White;
            this.btnCancel.Location = new Point(94, 81);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(48, 24);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new EventHandler(this.BtnCancel_Click);
            //
            // FormAddTime
            //
            this.AutoScaleMode = AutoScaleMode.None;
            this.CancelButton = this.btnClose;
            this.ClientSize = new Size(320, 182);
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.Location = new Point(0, 0);
            this.Name = "FormAddTime";
            this.Text = "补时";
            this.panelMiddle.ResumeLayout(false);
            this.panelMiddle.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
