using System.ComponentModel;
using System.Windows.Forms;

namespace BridaLio.Skins.Controls
{
    /// <summary>
    /// 输入框控件：内部的 TextBox 承接文字、多行、滚动条、按键与焦点。
    /// </summary>
    public class TextControl : UserControl
    {
        private TextBox _TextBox;

        public TextControl()
        {
            _TextBox = new TextBox();
            _TextBox.BorderStyle = BorderStyle.FixedSingle;
            _TextBox.Dock = DockStyle.Fill;
            // 内部 TextBox 的按键作为本控件的 KeyPress 抛出
            _TextBox.KeyPress += (s, e) => OnKeyPress(e);
            Controls.Add(_TextBox);
        }

        [EditorBrowsable(EditorBrowsableState.Always), Browsable(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public override string Text
        {
            get
            {
                return _TextBox.Text;
            }
            set
            {
                _TextBox.Text = value;
            }
        }

        [Description("获取或设置是否多行。")]
        public bool MultiLine
        {
            get
            {
                return _TextBox.Multiline;
            }
            set
            {
                _TextBox.Multiline = value;
            }
        }

        [Description("获取或设置滚动条。")]
        public ScrollBars ScrollBars
        {
            get
            {
                return _TextBox.ScrollBars;
            }
            set
            {
                _TextBox.ScrollBars = value;
            }
        }

        /// <summary>
        /// 焦点交给内部的 TextBox
        /// </summary>
        public new bool Focus()
        {
            return _TextBox.Focus();
        }
    }
}
