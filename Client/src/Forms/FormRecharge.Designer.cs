namespace Client.Forms
{
    partial class FormRecharge
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormRecharge));
            this.tblRecharge = new System.Windows.Forms.TableLayoutPanel();
            this.pnlShortcut = new System.Windows.Forms.Panel();
            this.lblNotice = new System.Windows.Forms.LinkLabel();
            this.btnThird = new BridaLio.Ctrls.CcButton();
            this.btnFirst = new BridaLio.Ctrls.CcButton();
            this.btnSecond = new BridaLio.Ctrls.CcButton();
            this.btnSuccess = new BridaLio.Ctrls.CcButton();
            this.btnCopyFeeNO = new System.Windows.Forms.Button();
            this.btnCopyID = new System.Windows.Forms.Button();
            this.btnAutoRec = new System.Windows.Forms.Button();
            this.lblShortcut = new System.Windows.Forms.Label();
            this.skinLine1 = new CCWin.SkinControl.SkinLine();
            this.pnlContainer = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btn_newClose = new System.Windows.Forms.Button();
            this.btn_newMini = new System.Windows.Forms.Button();
            this.panelMiddle.SuspendLayout();
            this.tblRecharge.SuspendLayout();
            this.pnlShortcut.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnMin
            // 
            this.btnMin.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnMin.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(126)))), ((int)(((byte)(255)))));
            this.btnMin.FlatAppearance.BorderSize = 0;
            this.btnMin.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnMin.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnMin.Location = new System.Drawing.Point(3466, 1);
            this.btnMin.Size = new System.Drawing.Size(725, 511);
            // 
            // panelMiddle
            // 
            this.panelMiddle.AllowDrop = true;
            this.panelMiddle.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelMiddle.Controls.Add(this.tblRecharge);
            this.panelMiddle.Size = new System.Drawing.Size(720, 400);
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(126)))), ((int)(((byte)(255)))));
            this.btnClose.FlatAppearance.BorderSize = 0;
            this.btnClose.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnClose.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnClose.Location = new System.Drawing.Point(3493, 1);
            this.btnClose.Size = new System.Drawing.Size(725, 31);
            // 
            // tblRecharge
            // 
            this.tblRecharge.BackColor = System.Drawing.Color.White;
            this.tblRecharge.ColumnCount = 1;
            this.tblRecharge.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tblRecharge.Controls.Add(this.pnlShortcut, 0, 0);
            this.tblRecharge.Controls.Add(this.skinLine1, 0, 1);
            this.tblRecharge.Controls.Add(this.pnlContainer, 0, 2);
            this.tblRecharge.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblRecharge.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tblRecharge.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.tblRecharge.Location = new System.Drawing.Point(0, 0);
            this.tblRecharge.Margin = new System.Windows.Forms.Padding(0);
            this.tblRecharge.Name = "tblRecharge";
            this.tblRecharge.RowCount = 3;
            this.tblRecharge.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.tblRecharge.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 3F));
            this.tblRecharge.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblRecharge.Size = new System.Drawing.Size(720, 400);
            this.tblRecharge.TabIndex = 2;
            // 
            // pnlShortcut
            // 
            this.pnlShortcut.Controls.Add(this.lblNotice);
            this.pnlShortcut.Controls.Add(this.btnThird);
            this.pnlShortcut.Controls.Add(this.btnFirst);
            this.pnlShortcut.Controls.Add(this.btnSecond);
            this.pnlShortcut.Controls.Add(this.btnSuccess);
            this.pnlShortcut.Controls.Add(this.btnCopyFeeNO);
            this.pnlShortcut.Controls.Add(this.btnCopyID);
            this.pnlShortcut.Controls.Add(this.btnAutoRec);
            this.pnlShortcut.Controls.Add(this.lblShortcut);
            this.pnlShortcut.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlShortcut.Location = new System.Drawing.Point(0, 0);
            this.pnlShortcut.Margin = new System.Windows.Forms.Padding(0);
            this.pnlShortcut.Name = "pnlShortcut";
            this.pnlShortcut.Size = new System.Drawing.Size(720, 60);
            this.pnlShortcut.TabIndex = 0;
            // 
            // lblNotice
            // 
            this.lblNotice.AutoSize = true;
            this.lblNotice.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblNotice.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(126)))), ((int)(((byte)(255)))));
            this.lblNotice.Location = new System.Drawing.Point(536, 27);
            this.lblNotice.Name = "lblNotice";
            this.lblNotice.Size = new System.Drawing.Size(164, 17);
            this.lblNotice.TabIndex = 6;
            this.lblNotice.TabStop = true;
            this.lblNotice.Text = "关于强调平台合法交易的公告";
            this.lblNotice.Click += new System.EventHandler(this.LblNotice_Click);
            // 
            // btnThird
            // 
            this.btnThird.BackColor = System.Drawing.Color.Transparent;
            this.btnThird.BackColorAngle = 0F;
            this.btnThird.BackColorEnd = System.Drawing.Color.Transparent;
            this.btnThird.BackColorStart = System.Drawing.Color.Transparent;
            this.btnThird.BorderColor = System.Drawing.Color.Black;
            this.btnThird.BorderSize = 0;
            this.btnThird.DisabledBackColorAngle = 0F;
            this.btnThird.DisabledBackColorEnd = System.Drawing.SystemColors.ControlDark;
            this.btnThird.DisabledBackColorStart = System.Drawing.SystemColors.ControlDark;
            this.btnThird.DisabledBorderColor = System.Drawing.Color.Empty;
            this.btnThird.DisabledFont = null;
            this.btnThird.DisabledForeColor = System.Drawing.Color.Empty;
            this.btnThird.FocusedBackColorAngle = 0F;
            this.btnThird.FocusedBackColorEnd = System.Drawing.Color.Empty;
            this.btnThird.FocusedBackColorStart = System.Drawing.Color.Empty;
            this.btnThird.FocusedBorderColor = System.Drawing.Color.Empty;
            this.btnThird.FocusedFont = null;
            this.btnThird.FocusedForeColor = System.Drawing.Color.Empty;
            this.btnThird.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnThird.ForeColor = System.Drawing.Color.Black;
            this.btnThird.HoveredBackColorAngle = 0F;
            this.btnThird.HoveredBackColorEnd = System.Drawing.Color.Empty;
            this.btnThird.HoveredBackColorStart = System.Drawing.Color.Empty;
            this.btnThird.HoveredBorderColor = System.Drawing.Color.Empty;
            this.btnThird.HoveredFont = null;
            this.btnThird.HoveredForeColor = System.Drawing.Color.Empty;
            this.btnThird.ID = null;
            this.btnThird.ImageHeight = 30;
            this.btnThird.ImageTextPadding = 0;
            this.btnThird.ImageWidth = 0;
            this.btnThird.Location = new System.Drawing.Point(440, 2);
            this.btnThird.Name = "btnThird";
            this.btnThird.Radius = 0;
            this.btnThird.Size = new System.Drawing.Size(10, 10);
            this.btnThird.TabIndex = 9;
            this.btnThird.Text = "3";
            this.btnThird.UseVisualStyleBackColor = false;
            this.btnThird.Visible = false;
            // 
            // btnFirst
            // 
            this.btnFirst.BackColor = System.Drawing.Color.Transparent;
            this.btnFirst.BackColorAngle = 0F;
            this.btnFirst.BackColorEnd = System.Drawing.Color.Transparent;
            this.btnFirst.BackColorStart = System.Drawing.Color.Transparent;
            this.btnFirst.BorderColor = System.Drawing.Color.Black;
            this.btnFirst.BorderSize = 0;
            this.btnFirst.DisabledBackColorAngle = 0F;
            this.btnFirst.DisabledBackColorEnd = System.Drawing.SystemColors.ControlDark;
            this.btnFirst.DisabledBackColorStart = System.Drawing.SystemColors.ControlDark;
            this.btnFirst.DisabledBorderColor = System.Drawing.Color.Empty;
            this.btnFirst.DisabledFont = null;
            this.btnFirst.DisabledForeColor = System.Drawing.Color.Empty;
            this.btnFirst.FocusedBackColorAngle = 0F;
            this.btnFirst.FocusedBackColorEnd = System.Drawing.Color.Empty;
            this.btnFirst.FocusedBackColorStart = System.Drawing.Color.Empty;
            this.btnFirst.FocusedBorderColor = System.Drawing.Color.Empty;
            this.btnFirst.FocusedFont = null;
            this.btnFirst.FocusedForeColor = System.Drawing.Color.Empty;
            this.btnFirst.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnFirst.ForeColor = System.Drawing.Color.Black;
            this.btnFirst.HoveredBackColorAngle = 0F;
            this.btnFirst.HoveredBackColorEnd = System.Drawing.Color.Empty;
            this.btnFirst.HoveredBackColorStart = System.Drawing.Color.Empty;
            this.btnFirst.HoveredBorderColor = System.Drawing.Color.Empty;
            this.btnFirst.HoveredFont = null;
            this.btnFirst.HoveredForeColor = System.Drawing.Color.Empty;
            this.btnFirst.ID = null;
            this.btnFirst.ImageHeight = 30;
            this.btnFirst.ImageTextPadding = 0;
            this.btnFirst.ImageWidth = 0;
            this.btnFirst.Location = new System.Drawing.Point(415, 2);
            this.btnFirst.Name = "btnFirst";
            this.btnFirst.Radius = 0;
            this.btnFirst.Size = new System.Drawing.Size(10, 10);
            this.btnFirst.TabIndex = 7;
            this.btnFirst.Text = "1";
            this.btnFirst.UseVisualStyleBackColor = false;
            this.btnFirst.Visible = false;
            // 
            // btnSecond
            // 
            this.btnSecond.BackColor = System.Drawing.Color.Transparent;
            this.btnSecond.BackColorAngle = 0F;
            this.btnSecond.BackColorEnd = System.Drawing.Color.Transparent;
            this.btnSecond.BackColorStart = System.Drawing.Color.Transparent;
            this.btnSecond.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnSecond.BorderColor = System.Drawing.Color.Black;
            this.btnSecond.BorderSize = 0;
            this.btnSecond.DisabledBackColorAngle = 0F;
            this.btnSecond.DisabledBackColorEnd = System.Drawing.SystemColors.ControlDark;
            this.btnSecond.DisabledBackColorStart = System.Drawing.SystemColors.ControlDark;
            this.btnSecond.DisabledBorderColor = System.Drawing.Color.Empty;
            this.btnSecond.DisabledFont = null;
            this.btnSecond.DisabledForeColor = System.Drawing.Color.Empty;
            this.btnSecond.FocusedBackColorAngle = 0F;
            this.btnSecond.FocusedBackColorEnd = System.Drawing.Color.Empty;
            this.btnSecond.FocusedBackColorStart = System.Drawing.Color.Empty;
            this.btnSecond.FocusedBorderColor = System.Drawing.Color.Empty;
            this.btnSecond.FocusedFont = null;
            this.btnSecond.FocusedForeColor = System.Drawing.Color.Empty;
            this.btnSecond.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnSecond.ForeColor = System.Drawing.Color.Black;
            this.btnSecond.HoveredBackColorAngle = 0F;
            this.btnSecond.HoveredBackColorEnd = System.Drawing.Color.Empty;
            this.btnSecond.HoveredBackColorStart = System.Drawing.Color.Empty;
            this.btnSecond.HoveredBorderColor = System.Drawing.Color.Empty;
            this.btnSecond.HoveredFont = null;
            this.btnSecond.HoveredForeColor = System.Drawing.Color.Empty;
            this.btnSecond.ID = null;
            this.btnSecond.ImageHeight = 30;
            this.btnSecond.ImageTextPadding = 0;
            this.btnSecond.ImageWidth = 0;
            this.btnSecond.Location = new System.Drawing.Point(428, 2);
            this.btnSecond.Name = "btnSecond";
            this.btnSecond.Radius = 0;
            this.btnSecond.Size = new System.Drawing.Size(10, 10);
            this.btnSecond.TabIndex = 8;
            this.btnSecond.Text = "2";
            this.btnSecond.UseVisualStyleBackColor = false;
            this.btnSecond.Visible = false;
            // 
            // btnSuccess
            // 
            this.btnSuccess.BackColor = System.Drawing.Color.Transparent;
            this.btnSuccess.BackColorAngle = 0F;
            this.btnSuccess.BackColorEnd = System.Drawing.Color.Transparent;
            this.btnSuccess.BackColorStart = System.Drawing.Color.Transparent;
            this.btnSuccess.BorderColor = System.Drawing.Color.Black;
            this.btnSuccess.BorderSize = 0;
            this.btnSuccess.DisabledBackColorAngle = 0F;
            this.btnSuccess.DisabledBackColorEnd = System.Drawing.SystemColors.ControlDark;
            this.btnSuccess.DisabledBackColorStart = System.Drawing.SystemColors.ControlDark;
            this.btnSuccess.DisabledBorderColor = System.Drawing.Color.Empty;
            this.btnSuccess.DisabledFont = null;
            this.btnSuccess.DisabledForeColor = System.Drawing.Color.Empty;
            this.btnSuccess.FocusedBackColorAngle = 0F;
            this.btnSuccess.FocusedBackColorEnd = System.Drawing.Color.Empty;
            this.btnSuccess.FocusedBackColorStart = System.Drawing.Color.Empty;
            this.btnSuccess.FocusedBorderColor = System.Drawing.Color.Empty;
            this.btnSuccess.FocusedFont = null;
            this.btnSuccess.FocusedForeColor = System.Drawing.Color.Empty;
            this.btnSuccess.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnSuccess.ForeColor = System.Drawing.Color.Black;
            this.btnSuccess.HoveredBackColorAngle = 0F;
            this.btnSuccess.HoveredBackColorEnd = System.Drawing.Color.Empty;
            this.btnSuccess.HoveredBackColorStart = System.Drawing.Color.Empty;
            this.btnSuccess.HoveredBorderColor = System.Drawing.Color.Empty;
            this.btnSuccess.HoveredFont = null;
            this.btnSuccess.HoveredForeColor = System.Drawing.Color.Empty;
            this.btnSuccess.ID = null;
            this.btnSuccess.ImageHeight = 30;
            this.btnSuccess.ImageTextPadding = 0;
            this.btnSuccess.ImageWidth = 0;
            this.btnSuccess.Location = new System.Drawing.Point(454, 2);
            this.btnSuccess.Name = "btnSuccess";
            this.btnSuccess.Radius = 0;
            this.btnSuccess.Size = new System.Drawing.Size(10, 10);
            this.btnSuccess.TabIndex = 10;
            this.btnSuccess.Text = "4";
            this.btnSuccess.UseVisualStyleBackColor = false;
            this.btnSuccess.Visible = false;
            // 
            // btnCopyFeeNO
            // 
            this.btnCopyFeeNO.BackColor = System.Drawing.Color.White;
            this.btnCopyFeeNO.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btnCopyFeeNO.FlatAppearance.BorderSize = 0;
            this.btnCopyFeeNO.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCopyFeeNO.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnCopyFeeNO.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(163)))), ((int)(((byte)(171)))), ((int)(((byte)(210)))));
            this.btnCopyFeeNO.Location = new System.Drawing.Point(270, 23);
            this.btnCopyFeeNO.Name = "btnCopyFeeNO";
            this.btnCopyFeeNO.Size = new System.Drawing.Size(90, 24);
            this.btnCopyFeeNO.TabIndex = 5;
            this.btnCopyFeeNO.Text = "复制收款账号";
            this.btnCopyFeeNO.UseVisualStyleBackColor = false;
            this.btnCopyFeeNO.Click += new System.EventHandler(this.BtnCopyFeeNO_Click);
            // 
            // btnCopyID
            // 
            this.btnCopyID.BackColor = System.Drawing.Color.White;
            this.btnCopyID.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btnCopyID.FlatAppearance.BorderSize = 0;
            this.btnCopyID.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCopyID.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnCopyID.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(163)))), ((int)(((byte)(171)))), ((int)(((byte)(210)))));
            this.btnCopyID.Location = new System.Drawing.Point(185, 23);
            this.btnCopyID.Name = "btnCopyID";
            this.btnCopyID.Size = new System.Drawing.Size(80, 24);
            this.btnCopyID.TabIndex = 4;
            this.btnCopyID.Text = "复制您的ID";
            this.btnCopyID.UseVisualStyleBackColor = false;
            this.btnCopyID.Click += new System.EventHandler(this.BtnCopyID_Click);
            // 
            // btnAutoRec
            // 
            this.btnAutoRec.BackColor = System.Drawing.Color.White;
            this.btnAutoRec.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btnAutoRec.FlatAppearance.BorderSize = 0;
            this.btnAutoRec.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAutoRec.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnAutoRec.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(163)))), ((int)(((byte)(171)))), ((int)(((byte)(210)))));
            this.btnAutoRec.Location = new System.Drawing.Point(98, 23);
            this.btnAutoRec.Name = "btnAutoRec";
            this.btnAutoRec.Size = new System.Drawing.Size(72, 24);
            this.btnAutoRec.TabIndex = 3;
            this.btnAutoRec.Text = "自助充值";
            this.btnAutoRec.UseVisualStyleBackColor = false;
            this.btnAutoRec.Click += new System.EventHandler(this.BtnAutoRec_Click);
            // 
            // lblShortcut
            // 
            this.lblShortcut.AutoSize = true;
            this.lblShortcut.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblShortcut.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(126)))), ((int)(((byte)(255)))));
            this.lblShortcut.Location = new System.Drawing.Point(24, 27);
            this.lblShortcut.Margin = new System.Windows.Forms.Padding(0);
            this.lblShortcut.Name = "lblShortcut";
            this.lblShortcut.Size = new System.Drawing.Size(68, 17);
            this.lblShortcut.TabIndex = 0;
            this.lblShortcut.Text = "快捷入口：";
            // 
            // skinLine1
            // 
            this.skinLine1.BackColor = System.Drawing.Color.Transparent;
            this.skinLine1.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(244)))), ((int)(((byte)(250)))));
            this.skinLine1.LineHeight = 1;
            this.skinLine1.Location = new System.Drawing.Point(0, 60);
            this.skinLine1.Margin = new System.Windows.Forms.Padding(0);
            this.skinLine1.Name = "skinLine1";
            this.skinLine1.Size = new System.Drawing.Size(720, 3);
            this.skinLine1.TabIndex = 1;
            this.skinLine1.Text = "skinLine1";
            // 
            // pnlContainer
            // 
            this.pnlContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlContainer.Location = new System.Drawing.Point(0, 63);
            this.pnlContainer.Margin = new System.Windows.Forms.Padding(0);
            this.pnlContainer.Name = "pnlContainer";
            this.pnlContainer.Size = new System.Drawing.Size(720, 337);
            this.pnlContainer.TabIndex = 2;
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.BackColor = System.Drawing.Color.Transparent;
            this.panel1.Controls.Add(this.btn_newClose);
            this.panel1.Controls.Add(this.btn_newMini);
            this.panel1.Location = new System.Drawing.Point(654, 7);
            this.panel1.Margin = new System.Windows.Forms.Padding(0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(63, 31);
            this.panel1.TabIndex = 10;
            // 
            // btn_newClose
            // 
            this.btn_newClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_newClose.FlatAppearance.BorderSize = 0;
            this.btn_newClose.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btn_newClose.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btn_newClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_newClose.Image = ((System.Drawing.Image)(resources.GetObject("btn_newClose.Image")));
            this.btn_newClose.Location = new System.Drawing.Point(29, 4);
            this.btn_newClose.Name = "btn_newClose";
            this.btn_newClose.Size = new System.Drawing.Size(27, 25);
            this.btn_newClose.TabIndex = 2;
            this.btn_newClose.UseVisualStyleBackColor = true;
            this.btn_newClose.Click += new System.EventHandler(this.Btn_newClose_Click);
            // 
            // btn_newMini
            // 
            this.btn_newMini.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_newMini.FlatAppearance.BorderSize = 0;
            this.btn_newMini.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btn_newMini.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btn_newMini.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_newMini.Image = ((System.Drawing.Image)(resources.GetObject("btn_newMini.Image")));
            this.btn_newMini.Location = new System.Drawing.Point(3, 4);
            this.btn_newMini.Name = "btn_newMini";
            this.btn_newMini.Size = new System.Drawing.Size(25, 25);
            this.btn_newMini.TabIndex = 1;
            this.btn_newMini.UseVisualStyleBackColor = true;
            this.btn_newMini.Click += new System.EventHandler(this.Btn_newMini_Click);
            // 
            // FormRecharge
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.CaptionBackColorBottom = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(103)))), ((int)(((byte)(63)))));
            this.CaptionBackColorTop = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(103)))), ((int)(((byte)(63)))));
            this.ClientSize = new System.Drawing.Size(720, 440);
            this.Controls.Add(this.panel1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Location = new System.Drawing.Point(0, 0);
            this.Name = "FormRecharge";
            this.Text = "充值";
            this.Load += new System.EventHandler(this.FormRecharge_Load);
            this.Controls.SetChildIndex(this.panel1, 0);
            this.panelMiddle.ResumeLayout(false);
            this.tblRecharge.ResumeLayout(false);
            this.pnlShortcut.ResumeLayout(false);
            this.pnlShortcut.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tblRecharge;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btn_newClose;
        private System.Windows.Forms.Button btn_newMini;
        private System.Windows.Forms.Panel pnlShortcut;
        private System.Windows.Forms.Button btnCopyFeeNO;
        private System.Windows.Forms.Button btnCopyID;
        private System.Windows.Forms.Button btnAutoRec;
        private System.Windows.Forms.Label lblShortcut;
        private BridaLio.Ctrls.CcButton btnThird;
        private BridaLio.Ctrls.CcButton btnFirst;
        private BridaLio.Ctrls.CcButton btnSecond;
        private BridaLio.Ctrls.CcButton btnSuccess;
        private CCWin.SkinControl.SkinLine skinLine1;
        private System.Windows.Forms.LinkLabel lblNotice;
        private System.Windows.Forms.Panel pnlContainer;
    }
}
