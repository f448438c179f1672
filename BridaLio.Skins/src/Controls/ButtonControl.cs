/*
 * A UserControl that holds one inner CcButton, docked to fill its whole area, and offers a chosen
 * set of that button's properties as its own. Each forwarded property reads and writes the inner
 * button directly, so the inner button is the only place the values live and this control keeps no
 * copies. The constructor first builds the designer layout and then replaces the background colors
 * with the shared Constants palette. Clicks land on the inner button and are raised again as this
 * control's Click.
 */
using BridaLio.Skins.Helpers;
using BridaLio.Tools;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace BridaLio.Skins.Controls
{
    public partial class ButtonControl : UserControl
    {

        public ButtonControl()
        {
            InitializeComponent();
            // Button is null until InitializeComponent creates it, so SetColors cannot run any
            // earlier in the constructor.
            this.SetColors();
        }

        /// <summary>
        /// UserControl hides Text from the designer; these attributes show and serialize it again,
        /// and the value lives on the inner Button so it is what gets drawn.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Always), Browsable(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public override string Text
        {
            get
            {
                return this.Button.Text;
            }
            set
            {
                this.Button.Text = value;
                // Invalidate makes the inner button repaint at once; every forwarded property here
                // does the same.
                this.Button.Invalidate();
            }
        }

        /// <summary>
        /// The getter reads the inner button, so the designer shows the inner button's current
        /// value. Null is passed through unchanged.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Always)]
        [Browsable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Description("获取或设置显示在按钮控件上的图像。")]
        public Image Image
        {
            get
            {
                return this.Button.Image;
            }
            set
            {
                this.Button.Image = value;
                this.Button.Invalidate();
            }
        }

        /// <summary>
        /// Width and height are passed on with no range check here, so the inner button receives
        /// zero or negative sizes exactly as given.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Always)]
        [Browsable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Description("获取或设置图片宽度。")]
        public int ImageWidth
        {
            get
            {
                return this.Button.ImageWidth;
            }
            set
            {
                this.Button.ImageWidth = value;
                this.Button.Invalidate();
            }
        }

        [EditorBrowsable(EditorBrowsableState.Always)]
        [Browsable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Description("获取或设置图片高度。")]
        public int ImageHeight
        {
            get
            {
                return this.Button.ImageHeight;
            }
            set
            {
                this.Button.ImageHeight = value;
                this.Button.Invalidate();
            }
        }

        [EditorBrowsable(EditorBrowsableState.Always)]
        [Browsable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Description("获取或设置文本和图像相互之间的相对位置。")]
        public TextImageRelation TextImageRelation
        {
            get
            {
                return this.Button.TextImageRelation;
            }
            set
            {
                this.Button.TextImageRelation = value;
                this.Button.Invalidate();
            }
        }

        [EditorBrowsable(EditorBrowsableState.Always)]
        [Browsable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Description("获取或设置图片与文字的间距。")]
        public int ImageTextPadding
        {
            get
            {
                return this.Button.ImageTextPadding;
            }
            set
            {
                this.Button.ImageTextPadding = value;
                this.Button.Invalidate();
            }
        }

        /// <summary>
        /// Despite the name, this gets and sets a whole Font object, and only on the inner button.
        /// The UserControl's own Font stays as the designer set it, so the two can differ after
        /// this setter runs.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Always)]
        [Browsable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Description("获取或设置按钮文字的字体。")]
        public Font FontStyle
        {
            get
            {
                return this.Button.Font;
            }
            set
            {
                this.Button.Font = value;
                this.Button.Invalidate();
            }
        }

        /// <summary>
        /// The inner Button fills the control and receives the clicks; re-raising them as this
        /// control's Click lets handlers attached to the ButtonControl, such as the message box
        /// buttons, run.
        /// </summary>
        private void Button_Click(object sender, EventArgs e)
        {
            // OnClick raises Click with this control as sender rather than the inner button.
            // Handlers attached to the ButtonControl therefore see the ButtonControl as the
            // sender.
            this.OnClick(e);
        }

        /// <summary>
        /// Runs after InitializeComponent, so these Constants colors replace the designer colors in
        /// every state.
        /// </summary>
        private void SetColors()
        {
            // 设置背景色

            this.Button.BackColorStart = Constants.COLOR_BG;
            // Start and end get the same color here and in every state below, so each state has a
            // single color from one end to the other.
            this.Button.BackColorEnd = Constants.COLOR_BG;

            this.Button.HoveredBackColorStart = Constants.COLOR_BG_HOVER;
            this.Button.HoveredBackColorEnd = Constants.COLOR_BG_HOVER;

            // Focus reuses the hover color, so a focused button looks the same as a hovered one.
            this.Button.FocusedBackColorStart = Constants.COLOR_BG_HOVER;
            this.Button.FocusedBackColorEnd = Constants.COLOR_BG_HOVER;

            // The disabled state uses the dark gray from Constants in place of the designer's
            // gray.
            this.Button.DisabledBackColorStart = Constants.COLOR_BG_DARK_GRAY;
            this.Button.DisabledBackColorEnd = Constants.COLOR_BG_DARK_GRAY;
        }
    }
}
