/*
 * Shows a chat conversation as a stack of message controls with a custom scroll bar, an input box
 * with a Send button, an optional second button, and a top row for loading more messages.
 * AddMessage and AddMessages turn each IMessage into a MessageControl, add it to pnlList and
 * insert it into _MsgCtrls. ShowMsgCtrls then stacks the controls 20 pixels apart and stretches
 * pnlList to their total height. Scrolling moves the whole pnlList inside the fixed pnlContainer,
 * and the buttons and Enter key only raise the public events.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BridaLio.Tools;

namespace BridaLio.Skins.Controls
{
    /// <summary>
    /// Each message control sits both in _MsgCtrls and in pnlList.Controls. InitMsgCtrl adds to the
    /// panel, AddMessages adds to the list, and ClearMessages removes from both, so the two stay in
    /// step.
    /// </summary>
    public class ChatControl : UserControl
    {
        /// <summary>
        /// ScrollBar控件的所在列索引。
        /// </summary>
        private int _ScrollbarIndex = 1;

        /// <summary>
        /// “更多消息”按钮控件的所在行索引。
        /// </summary>
        private int _BtnMoreIndex = 0;

        /// <summary>
        /// 消息之间的垂直间距。
        /// </summary>
        private const int _Padding = 20;

        /// <summary>
        /// ScrollBar控件的所在列宽度原值。
        /// </summary>
        private float _OrgScrollbarWidth;

        /// <summary>
        /// “其他操作”按钮控件的所在列索引。
        /// </summary>
        private int _BtnOtherIndex = 2;

        /// <summary>
        /// 是否显示更多消息按钮。
        /// </summary>
        private bool _ShowButtonMore = true;

        /// <summary>
        /// “更多消息”按钮控件的所在行高度原值。
        /// </summary>
        private float _OrgBtnMoreHeight;

        /// <summary>
        /// “其他操作”按钮控件所在列宽度原值。
        /// </summary>
        private float _OrgBtnOtherWidth;

        private IContainer components;
        private TableLayoutPanel tlpMain;
        private TableLayoutPanel tlpBottom;
        private TextControl txtMessage;
        private ButtonControl btnSend;
        private ButtonControl btnOther;
        private TableLayoutPanel tlpTop;
        private CCWin.SkinControl.SkinVScrollBar sbScroll;
        private TableLayoutPanel tlpList;
        /// <summary>
        /// pnlContainer is the visible viewport and is docked. pnlList is an undocked panel inside
        /// it, as tall as all messages, and it scrolls by taking a negative Top.
        /// </summary>
        private Panel pnlContainer;
        private TableLayoutPanel tlpMore;
        private BridaLio.Ctrls.CcButton btnMore;
        private CCWin.SkinControl.SkinLine lineLeft;
        private CCWin.SkinControl.SkinLine lineRight;
        private Panel pnlList;

        /// <summary>
        /// 初始化<see cref="ChatControl"/>新实例。
        /// </summary>
        public ChatControl()
        {
            InitializeComponent();
            CheckForIllegalCrossThreadCalls = false;

            // The wheel handler is attached here, after InitializeComponent, because the designer
            // code does not wire it.
            pnlList.MouseWheel += pnlList_MouseWheel;

            // These reads must follow InitializeComponent, because the show and hide helpers
            // restore these sizes after collapsing the rows and columns.
            _OrgScrollbarWidth = tlpTop.ColumnStyles[_ScrollbarIndex].Width;
            _OrgBtnMoreHeight = tlpList.RowStyles[_BtnMoreIndex].Height;
            _OrgBtnOtherWidth = tlpBottom.ColumnStyles[_BtnOtherIndex].Width;
        }

        #region 事件

        /// <summary>
        /// 发送消息的委托。
        /// </summary>
        /// <param name="message">消息内容。</param>
        /// <returns>消息是否发送成功。</returns>
        public delegate bool SendMsgHandler(string message);

        /// <summary>
        /// 发送消息委托实例
        /// </summary>
        public event SendMsgHandler SendHandler;

        /// <summary>
        /// 按钮点击的委托。
        /// </summary>
        public delegate void BtnClickHandler();

        /// <summary>
        /// “更多消息”事件委托实例
        /// </summary>
        public event BtnClickHandler MoreHandler;

        /// <summary>
        /// “其他操作”事件委托实例
        /// </summary>
        public event BtnClickHandler OtherHandler;

        #endregion

        #region 属性

        /// <summary>
        /// 获取或设置是否显示“更多消息”按钮。
        /// </summary>
        [Description("获取或设置其他操作按钮的文字（为空时不显示该按钮）。")]
        [Browsable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [EditorBrowsable(EditorBrowsableState.Always)]
        public bool ShowButtonMore
        {
            get
            {
                return _ShowButtonMore;
            }
            set
            {
                _ShowButtonMore = value;
                // The row is resized at once. ChatControl_Load applies the stored value again, so
                // a value set before loading still takes effect.
                ShowBtnMore(value);
            }
        }

        /// <summary>
        /// 获取或设置其他操作按钮的文字。
        /// </summary>
        [Description("获取或设置其他操作按钮的文字（为空时不显示该按钮）。")]
        [Browsable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [EditorBrowsable(EditorBrowsableState.Always)]
        public string OtherButtonText
        {
            get
            {
                return btnOther.Text;
            }
            set
            {
                btnOther.Text = value;
                btnOther.Invalidate();
                // The button column collapses whenever StringHelper.IsValid rejects the new text.
                ShowBtnOther(StringHelper.IsValid(value));
            }
        }

        #endregion

        /// <summary>
        /// 消息显示控件集合。
        /// </summary>
        private List<MessageControl> _MsgCtrls = new List<MessageControl>();

        #region 函数

        /// <summary>
        /// The More button row follows ShowButtonMore; the scroll bar column starts collapsed.
        /// </summary>
        private void ChatControl_Load(object sender, EventArgs e)
        {
            // The scroll bar always starts hidden with a zero-width column, whatever the designer
            // set. AddMessages shows it once the stacked height exceeds the container height.
            ShowBtnMore(_ShowButtonMore);
            ShowScrollBar(false);
        }

        /// <summary>
        /// pnlList is not docked, so its width is kept in step here. The Right and Center
        /// placements in ShowMsgCtrls depend on this width.
        /// </summary>
        private void pnlContainer_SizeChanged(object sender, EventArgs e)
        {
            pnlList.Width = pnlContainer.Width;
        }

        private void sbScroll_ValueChanged(object sender, EventArgs e)
        {
            // Every value change, whether from dragging, the wheel or AddMessages, recomputes
            // pnlList.Top, so the list follows the bar.
            ResetPanelPos();
        }

        private void pnlList_MouseWheel(object sender, MouseEventArgs e)
        {
            if (sbScroll.Visible)
            {
                // SmallChange is set by ShowMsgCtrls to half the thumb length. With a 648-high
                // list in a 324-high container and Maximum 100, SmallChange is 25, and one notch
                // moves the list 25 * 324 / 100 = 81 pixels.
                int change = sbScroll.SmallChange;
                if (e.Delta > 0)
                {
                    change *= -1;
                }
                // Wheel up (a positive Delta) moves toward the top. The new value is clamped to
                // the scroll bar's Minimum and Maximum.
                change = sbScroll.Value + change;
                change = Math.Min(change, sbScroll.Maximum);
                change = Math.Max(change, sbScroll.Minimum);
                sbScroll.Value = change;
            }
        }

        private void txtMessage_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Pressing Enter in the input box sends the message the same way as clicking Send.
            if ('\r' == e.KeyChar)
            {
                btnSend_Click(sender, e);
            }
        }

        private void btnSend_Click(object sender, EventArgs e)
        {
            if (SendHandler != null)
            {
                // The text is cleared only when the handler returns true. With several
                // subscribers, only the last one's return value counts.
                if (SendHandler(txtMessage.Text))
                {
                    // When no handler is subscribed, or it returns false, the typed text stays in
                    // the box and focus is not moved.
                    txtMessage.Text = string.Empty;
                    txtMessage.Focus();
                }
            }
        }

        private void btnOther_Click(object sender, EventArgs e)
        {
            // Without subscribers the click does nothing.
            if (OtherHandler != null)
            {
                OtherHandler();
            }
        }

        private void btnMore_Click(object sender, EventArgs e)
        {
            if (MoreHandler != null)
            {
                MoreHandler();
            }
        }

        /// <summary>
        /// 显示或隐藏滚动条。
        /// </summary>
        /// <param name="shown">是否显示滚动条。</param>
        private void ShowScrollBar(bool shown)
        {
            sbScroll.Visible = shown;
            // A zero width gives the freed space to the 100 percent list column, because percent
            // columns take whatever the absolute columns leave.
            tlpTop.ColumnStyles[_ScrollbarIndex].Width = (shown ? _OrgScrollbarWidth : 0);
        }

        /// <summary>
        /// 显示或隐藏“更多消息”按钮。
        /// </summary>
        /// <param name="shown">是否显示按钮。</param>
        private void ShowBtnMore(bool shown)
        {
            btnMore.Visible = shown;
            // A hidden row is collapsed to a height of 1, while the hidden columns elsewhere go to
            // 0.
            tlpList.RowStyles[_BtnMoreIndex].Height = (shown ? _OrgBtnMoreHeight : 1);
        }

        /// <summary>
        /// 显示或隐藏“其他操作”按钮。
        /// </summary>
        /// <param name="shown">是否显示按钮。</param>
        private void ShowBtnOther(bool shown)
        {
            // Only the column width changes here and btnOther.Visible is left untouched, so a zero
            // width is what hides the button.
            tlpBottom.ColumnStyles[_BtnOtherIndex].Width = (shown ? _OrgBtnOtherWidth : 0);
        }

        /// <summary>
        /// 清空消息。
        /// </summary>
        public void ClearMessages()
        {
            // An empty list leaves the scroll bar and panel position untouched.
            if (!_MsgCtrls.Any())
            {
                return;
            }
            // The loop walks backwards so that RemoveAt never shifts an entry that has not been
            // visited yet. Null entries stay in the list.
            for (int i = _MsgCtrls.Count - 1; i >= 0; i--)
            {
                MessageControl item = _MsgCtrls.ElementAt(i);
                if (item != null)
                {
                    _MsgCtrls.RemoveAt(i);
                    pnlList.Controls.Remove(item);
                    // Each control is taken out of pnlList before it is disposed, so the panel
                    // never holds a disposed child.
                    item.Dispose();
                }
            }

            // The list panel is reset to the container's size and origin only when the scroll bar
            // was showing, because otherwise it was never moved.
            if (sbScroll.Visible)
            {
                ShowScrollBar(false);
                pnlList.Width = pnlContainer.Width;
                pnlList.Height = pnlContainer.Height;
                pnlList.Location = new System.Drawing.Point(0, 0);
            }
        }

        /// <summary>
        /// 展示一条消息。
        /// </summary>
        /// <param name="message">消息内容。</param>
        /// <param name="append">是否追加到消息列表。</param>
        /// <param name="scrollToEnd">是否滚动到列表底部。</param>
        public void AddMessage(IMessage message, bool append = true, bool scrollToEnd = true)
        {
            // A null message is dropped silently, with no layout change.
            if (message == null)
            {
                // 屏蔽。
                return;
            }
            // The single message is wrapped in a one-item list so that insertion, scroll bar and
            // layout logic live only in AddMessages.
            List<IMessage> messages = new List<IMessage>();
            messages.Add(message);
            AddMessages(messages, append, scrollToEnd);
        }

        /// <summary>
        /// 展示消息列表。
        /// </summary>
        /// <param name="messages">消息列表。</param>
        /// <param name="append">是否追加到消息列表。</param>
        /// <param name="scrollToEnd">是否滚动到列表底部。</param>
        public void AddMessages(IEnumerable<IMessage> messages, bool append = true, bool scrollToEnd = true)
        {
            // A null or empty input returns before any layout change.
            if (messages == null || !messages.Any())
            {
                // 屏蔽。
                return;
            }
            // 插入位置。
            int index = append ? _MsgCtrls.Count : 0;
            // 有效区域计数。
            int count = _MsgCtrls.Sum(x => x.Height + _Padding);
            // count starts from the existing stack, and each message adds its height plus the
            // 20-pixel gap. For example, three 60-high messages give 240, which fits a 324-high
            // container. A fourth that is 100 high adds 120, reaching 360, so the scroll bar is
            // shown.
            foreach (IMessage item in messages)
            {
                // 初始化消息提示UI。
                MessageControl msgCtrl = InitMsgCtrl(item);
                // A message whose control could not be built is skipped without advancing index,
                // so later messages close the gap.
                if (msgCtrl != null)
                {
                    // Incrementing index after each insert keeps the incoming order, both when
                    // prepending from 0 and when appending at the end.
                    _MsgCtrls.Insert(index, msgCtrl);
                    count += msgCtrl.Height + _Padding;
                    index++;
                }
            }

            // 判断是否需要滚动条。
            ShowScrollBar(count > pnlContainer.Height);
            // 显示消息。
            ShowMsgCtrls();
            // With scrollToEnd false, Value is kept but ResetPanelPos maps it onto the new list
            // height. After prepending older messages, the same Value therefore lands on a
            // different pixel offset.
            if (sbScroll.Visible)
            {
                // 滚动到最低端。
                if (scrollToEnd)
                {
                    // ResetPanelPos scales Value by Maximum, so 100 reaches the bottom exactly
                    // when Maximum is 100.
                    sbScroll.Value = 100;
                }
                // 重置消息位置。
                ResetPanelPos();
            }
        }

        /// <summary>
        /// 显示消息控件。
        /// </summary>
        private void ShowMsgCtrls()
        {
            if (!_MsgCtrls.Any())
            {
                return;
            }
            int height = 0;
            int count = _MsgCtrls.Count;
            for (int i = 0; i < count; i++)
            {
                MessageControl item = _MsgCtrls.ElementAt(i);
                // Null entries are skipped and take up no vertical space.
                if (item != null)
                {
                    switch (item.Alignment)
                    {
                        case HorizontalAlignment.Left:
                            // Left-aligned messages start at the list's left edge.
                            item.Location = new System.Drawing.Point(0, height);
                            break;
                        case HorizontalAlignment.Right:
                            // pnlList sits at Left 0, so Right equals its width. Centred, a
                            // 200-wide item in a 577-wide list gets x = 188.
                            item.Location = new System.Drawing.Point(pnlList.Right - item.Width, height);
                            break;
                        case HorizontalAlignment.Center:
                            item.Location = new System.Drawing.Point((pnlList.Right - item.Width) / 2, height);
                            break;
                    }
                    // Every placed item advances the running height by its own height plus 20,
                    // whatever its alignment. The final height therefore includes a 20-pixel gap
                    // after the last message.
                    height += item.Height + _Padding;
                }
            }
            // 调整消息列表容器的高度。
            // The scroll metrics and list height are only recalculated when the stacked height
            // differs from the current list height.
            if (height != pnlList.Height)
            {
                // percentage is content height over visible height. With 648 over 324 it is 2, so
                // with Maximum 100 the thumb length is 50 and SmallChange is 25.
                double percentage = height * 1.0 / pnlContainer.Height;
                sbScroll.MiddleButtonLengthPercentage = (int)Math.Ceiling(sbScroll.Maximum / percentage);
                sbScroll.SmallChange = (int)Math.Ceiling((sbScroll.Maximum / percentage) / 2);
                // pnlList is sized to exactly the stacked height. ResetPanelPos uses the
                // difference between this height and the container height as the scrollable range.
                pnlList.Height = height;
            }
        }

        /// <summary>
        /// 重置消息面板位置。
        /// </summary>
        private void ResetPanelPos()
        {
            // 消息面板与消息容器的高度差。
            int diffValue = pnlList.Height - pnlContainer.Height;
            // Maps the scroll value onto the hidden part of the list. With a list 648 high in a
            // 324 container (difference 324), Maximum 100 and Value 50, Top becomes -50 * 324 /
            // 100 = -162. Multiplying before dividing keeps the integer result exact enough.
            pnlList.Top = -sbScroll.Value * diffValue / sbScroll.Maximum;
        }

        /// <summary>
        /// 初始化消息ITEM UC对象
        /// </summary>
        /// <param name="message">消息体。</param>
        private MessageControl InitMsgCtrl(IMessage message)
        {
            // The control is added to pnlList here, before AddMessages inserts it into _MsgCtrls.
            // Both steps happen for every control this method returns.
            try
            {
                // The control is added to pnlList before it is returned. If any step throws, the
                // method returns null and AddMessages skips that message.
                MessageControl newMessageUc = new MessageControl();
                newMessageUc.SetMessage(message);
                pnlList.Controls.Add(newMessageUc);
                return newMessageUc;
            }
            catch (Exception)
            {
                return null;
            }
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            // Message controls still inside pnlList are disposed by the base call, because
            // disposing a WinForms control disposes its child controls.
            base.Dispose(disposing);
        }

        /// <summary>
        /// tlpMain puts tlpTop in a fill row above a 50-high bottom row. tlpBottom has the text box
        /// in a fill column, Send at 60 and the other button at 80, which is column 2, the one
        /// _BtnOtherIndex names. tlpTop puts the list before a 21-wide scroll bar column at index
        /// 1. In tlpList, row 0 is 25 high and holds the More bar. These are the sizes the
        /// constructor captures and the show and hide helpers restore.
        /// </summary>
        private void InitializeComponent()
        {
            tlpMain = new TableLayoutPanel();
            tlpBottom = new TableLayoutPanel();
            btnOther = new ButtonControl();
            btnSend = new ButtonControl();
            txtMessage = new TextControl();
            tlpTop = new TableLayoutPanel();
            sbScroll = new CCWin.SkinControl.SkinVScrollBar();
            tlpList = new TableLayoutPanel();
            pnlContainer = new Panel();
            pnlList = new Panel();
            tlpMore = new TableLayoutPanel();
            btnMore = new BridaLio.Ctrls.CcButton();
            lineLeft = new CCWin.SkinControl.SkinLine();
            lineRight = new CCWin.SkinControl.SkinLine();
            tlpMain.SuspendLayout();
            tlpBottom.SuspendLayout();
            tlpTop.SuspendLayout();
            tlpList.SuspendLayout();
            pnlContainer.SuspendLayout();
            tlpMore.SuspendLayout();
            SuspendLayout();
            // 
            // tlpMain
            // 
            tlpMain.ColumnCount = 1;
            tlpMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tlpMain.Controls.Add(tlpBottom, 0, 1);
            tlpMain.Controls.Add(tlpTop, 0, 0);
            tlpMain.Dock = DockStyle.Fill;
            tlpMain.Location = new Point(0, 0);
            tlpMain.Margin = new Padding(0);
            tlpMain.Name = "tlpMain";
            tlpMain.RowCount = 2;
            tlpMain.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tlpMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 50F));
            tlpMain.Size = new Size(600, 400);
            tlpMain.TabIndex = 4;
            // 
            // tlpBottom
            // 
            tlpBottom.ColumnCount = 3;
            tlpBottom.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tlpBottom.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 60F));
            tlpBottom.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 80F));
            tlpBottom.Controls.Add(btnOther, 2, 0);
            tlpBottom.Controls.Add(btnSend, 1, 0);
            tlpBottom.Controls.Add(txtMessage, 0, 0);
            tlpBottom.Dock = DockStyle.Fill;
            tlpBottom.Location = new Point(0, 360);
            tlpBottom.Margin = new Padding(0, 10, 0, 10);
            tlpBottom.Name = "tlpBottom";
            tlpBottom.RowCount = 1;
            tlpBottom.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tlpBottom.Size = new Size(600, 30);
            tlpBottom.TabIndex = 0;
            // 
            // btnOther
            // 
            btnOther.BackColor = Color.Transparent;
            btnOther.Cursor = Cursors.Hand;
            btnOther.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            btnOther.Image = null;
            btnOther.ImageHeight = 18;
            btnOther.ImageTextPadding = 0;
            btnOther.ImageWidth = 18;
            btnOther.Location = new Point(525, 4);
            btnOther.Margin = new Padding(5, 4, 5, 4);
            btnOther.Name = "btnOther";
            btnOther.Size = new Size(70, 22);
            btnOther.TabIndex = 3;
            btnOther.Text = "其他操作";
            btnOther.TextImageRelation = TextImageRelation.Overlay;
            btnOther.Click += btnOther_Click;
            // 
            // btnSend
            // 
            btnSend.BackColor = Color.Transparent;
            btnSend.Cursor = Cursors.Hand;
            btnSend.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            btnSend.Image = null;
            btnSend.ImageHeight = 18;
            btnSend.ImageTextPadding = 0;
            btnSend.ImageWidth = 18;
            btnSend.Location = new Point(465, 4);
            btnSend.Margin = new Padding(5, 4, 5, 4);
            btnSend.Name = "btnSend";
            btnSend.Size = new Size(50, 22);
            btnSend.TabIndex = 2;
            btnSend.Text = "发送";
            btnSend.TextImageRelation = TextImageRelation.Overlay;
            btnSend.Click += btnSend_Click;
            // 
            // txtMessage
            // 
            txtMessage.BackColor = Color.Transparent;
            txtMessage.Dock = DockStyle.Fill;
            txtMessage.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            txtMessage.Location = new Point(5, 4);
            txtMessage.Margin = new Padding(5, 4, 5, 4);
            txtMessage.MultiLine = false;
            txtMessage.Name = "txtMessage";
            txtMessage.ScrollBars = ScrollBars.None;
            txtMessage.Size = new Size(450, 22);
            txtMessage.TabIndex = 1;
            txtMessage.KeyPress += txtMessage_KeyPress;
            // 
            // tlpTop
            // 
            tlpTop.BackColor = Color.FromArgb(171, 171, 171);
            tlpTop.ColumnCount = 2;
            tlpTop.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tlpTop.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 21F));
            tlpTop.Controls.Add(sbScroll, 1, 0);
            tlpTop.Controls.Add(tlpList, 0, 0);
            tlpTop.Dock = DockStyle.Fill;
            tlpTop.Location = new Point(0, 0);
            tlpTop.Margin = new Padding(0);
            tlpTop.Name = "tlpTop";
            tlpTop.RowCount = 1;
            tlpTop.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tlpTop.Size = new Size(600, 350);
            tlpTop.TabIndex = 1;
            // 
            // sbScroll
            // 
            sbScroll.BorderColor = Color.FromArgb(240, 240, 240);
            sbScroll.Cursor = Cursors.Hand;
            sbScroll.Dock = DockStyle.Fill;
            sbScroll.InnerPaddingWidth = 4;
            sbScroll.LargeChange = 50;
            sbScroll.Location = new Point(579, 1);
            sbScroll.Margin = new Padding(0, 1, 1, 1);
            sbScroll.MdlButtonRoundedRadius = 10;
            sbScroll.MiddleButtonLengthPercentage = 80;
            sbScroll.Name = "sbScroll";
            sbScroll.Size = new Size(20, 348);
            sbScroll.SkinBackColor = Color.FromArgb(240, 240, 240);
            sbScroll.SmallChange = 10;
            sbScroll.TabIndex = 14;
            sbScroll.TabStop = false;
            sbScroll.ValueChanged += sbScroll_ValueChanged;
            // 
            // tlpList
            // 
            tlpList.BackColor = Color.Transparent;
            tlpList.ColumnCount = 1;
            tlpList.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tlpList.Controls.Add(pnlContainer, 0, 1);
            tlpList.Controls.Add(tlpMore, 0, 0);
            tlpList.Dock = DockStyle.Fill;
            tlpList.Location = new Point(0, 0);
            tlpList.Margin = new Padding(0, 0, 1, 0);
            tlpList.Name = "tlpList";
            tlpList.RowCount = 2;
            tlpList.RowStyles.Add(new RowStyle(SizeType.Absolute, 25F));
            tlpList.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tlpList.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            tlpList.Size = new Size(578, 350);
            tlpList.TabIndex = 15;
            // 
            // pnlContainer
            // 
            pnlContainer.BackColor = Color.White;
            pnlContainer.Controls.Add(pnlList);
            pnlContainer.Dock = DockStyle.Fill;
            pnlContainer.Location = new Point(1, 25);
            pnlContainer.Margin = new Padding(1, 0, 0, 1);
            pnlContainer.Name = "pnlContainer";
            pnlContainer.Size = new Size(577, 324);
            pnlContainer.TabIndex = 16;
            pnlContainer.SizeChanged += pnlContainer_SizeChanged;
            // 
            // pnlList
            // 
            pnlList.BackColor = Color.White;
            pnlList.Location = new Point(0, 0);
            pnlList.Margin = new Padding(0);
            pnlList.Name = "pnlList";
            pnlList.Size = new Size(577, 344);
            pnlList.TabIndex = 0;
            // 
            // tlpMore
            // 
            tlpMore.BackColor = Color.White;
            tlpMore.ColumnCount = 7;
            tlpMore.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 32F));
            tlpMore.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 18F));
            tlpMore.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20F));
            tlpMore.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 55F));
            tlpMore.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20F));
            tlpMore.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 18F));
            tlpMore.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 32F));
            tlpMore.Controls.Add(btnMore, 3, 0);
            tlpMore.Controls.Add(lineLeft, 1, 0);
            tlpMore.Controls.Add(lineRight, 5, 0);
            tlpMore.Dock = DockStyle.Fill;
            tlpMore.Location = new Point(1, 1);
            tlpMore.Margin = new Padding(1, 1, 0, 0);
            tlpMore.Name = "tlpMore";
            tlpMore.RowCount = 1;
            tlpMore.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tlpMore.Size = new Size(577, 24);
            tlpMore.TabIndex = 17;
            // 
            // btnMore
            // 
            btnMore.BackColor = Color.Transparent;
            btnMore.BackColorAngle = 0F;
            btnMore.BackColorEnd = Color.Transparent;
            btnMore.BackColorStart = Color.Transparent;
            btnMore.BorderColor = Color.Black;
            btnMore.BorderSize = 0;
            btnMore.Cursor = Cursors.Hand;
            btnMore.DisabledBackColorAngle = 0F;
            btnMore.DisabledBackColorEnd = Color.Transparent;
            btnMore.DisabledBackColorStart = Color.Transparent;
            btnMore.DisabledBorderColor = Color.Empty;
            btnMore.DisabledFont = null;
            btnMore.DisabledForeColor = Color.Empty;
            btnMore.Dock = DockStyle.Fill;
            btnMore.FocusedBackColorAngle = 0F;
            btnMore.FocusedBackColorEnd = Color.Empty;
            btnMore.FocusedBackColorStart = Color.Empty;
            btnMore.FocusedBorderColor = Color.Empty;
            btnMore.FocusedFont = null;
            btnMore.FocusedForeColor = Color.Empty;
            btnMore.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            btnMore.ForeColor = Color.FromArgb(102, 102, 102);
            btnMore.HoveredBackColorAngle = 0F;
            btnMore.HoveredBackColorEnd = Color.Empty;
            btnMore.HoveredBackColorStart = Color.Empty;
            btnMore.HoveredBorderColor = Color.Empty;
            btnMore.HoveredFont = null;
            btnMore.HoveredForeColor = Color.Empty;
            btnMore.ID = null;
            btnMore.ImageHeight = 18;
            btnMore.ImageTextPadding = 0;
            btnMore.ImageWidth = 18;
            btnMore.Location = new Point(261, 1);
            btnMore.Margin = new Padding(1);
            btnMore.Name = "btnMore";
            btnMore.Radius = 0;
            btnMore.Size = new Size(53, 22);
            btnMore.TabIndex = 0;
            btnMore.Text = "更多消息";
            btnMore.UseVisualStyleBackColor = false;
            btnMore.Click += btnMore_Click;
            // 
            // lineLeft
            // 
            lineLeft.BackColor = Color.Transparent;
            lineLeft.Dock = DockStyle.Fill;
            lineLeft.ForeColor = Color.FromArgb(171, 171, 171);
            lineLeft.LineColor = Color.FromArgb(171, 171, 171);
            lineLeft.LineHeight = 1;
            lineLeft.Location = new Point(154, 9);
            lineLeft.Margin = new Padding(0, 9, 0, 9);
            lineLeft.Name = "lineLeft";
            lineLeft.Size = new Size(86, 6);
            lineLeft.TabIndex = 52;
            lineLeft.Text = "skinLine1";
            // 
            // lineRight
            // 
            lineRight.BackColor = Color.Transparent;
            lineRight.Dock = DockStyle.Fill;
            lineRight.ForeColor = Color.FromArgb(171, 171, 171);
            lineRight.LineColor = Color.FromArgb(171, 171, 171);
            lineRight.LineHeight = 1;
            lineRight.Location = new Point(335, 9);
            lineRight.Margin = new Padding(0, 9, 0, 9);
            lineRight.Name = "lineRight";
            lineRight.Size = new Size(86, 6);
            lineRight.TabIndex = 53;
            lineRight.Text = "skinLine1";
            // 
            // ChatControl
            // 
            AutoScaleDimensions = new SizeF(6F, 12F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.Transparent;
            Controls.Add(tlpMain);
            Name = "ChatControl";
            Size = new Size(600, 400);
            Load += ChatControl_Load;
            tlpMain.ResumeLayout(false);
            tlpBottom.ResumeLayout(false);
            tlpTop.ResumeLayout(false);
            tlpList.ResumeLayout(false);
            pnlContainer.ResumeLayout(false);
            tlpMore.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
