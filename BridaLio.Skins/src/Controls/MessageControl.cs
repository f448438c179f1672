using BridaLio.Skins.Helpers;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace BridaLio.Skins.Controls
{
    /// <summary>
    /// 一条消息：头像（系统消息没有）、名称与时间、内容气泡；高度随内容。
    /// </summary>
    public class MessageControl : UserControl
    {
        private const int _AvatarSize = 40;
        private const int _Gap = 8;
        private const int _Padding = 6;
        private const int _MaxContentWidth = 360;
        private const TextFormatFlags _ContentFlags = TextFormatFlags.WordBreak | TextFormatFlags.NoPrefix;

        private IMessage _Message;
        private Bitmap _Avatar;
        private string _Header;
        private Rectangle _AvatarRect;
        private Rectangle _HeaderRect;
        private Rectangle _ContentRect;

        public MessageControl()
        {
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.ResizeRedraw, true);
        }

        /// <summary>
        /// 消息显示方向
        /// </summary>
        public HorizontalAlignment Alignment { get; private set; }

        /// <summary>
        /// 设置消息并按内容排版
        /// </summary>
        /// <param name="message">消息</param>
        public void SetMessage(IMessage message)
        {
            _Message = message;
            Alignment = message.Alignment;
            _Avatar = message.IsSystem ? null : ImageHelper.GetHeadPicture(message.Avator, _AvatarSize, _AvatarSize);
            _Header = message.Time.HasValue ? string.Format("{0}  {1:yyyy-MM-dd HH:mm:ss}", message.Name, message.Time.Value) : (message.Name ?? string.Empty);

            Size header = TextRenderer.MeasureText(_Header, Font);
            Size content = TextRenderer.MeasureText(message.Content ?? string.Empty, message.ContentFont ?? Font, new Size(_MaxContentWidth, int.MaxValue), _ContentFlags);
            int side = message.IsSystem ? 0 : _AvatarSize + _Gap;
            int bubbleWidth = content.Width + _Padding * 2;
            int width = side + Math.Max(header.Width, bubbleWidth);
            int height = Math.Max(message.IsSystem ? 0 : _AvatarSize, header.Height + _Gap / 2 + content.Height + _Padding * 2);

            // 居左：头像在左；居右：头像在右，文字靠右；居中：文字居中
            bool right = Alignment == HorizontalAlignment.Right;
            int textLeft = right ? 0 : side;
            int textWidth = width - side;
            _AvatarRect = new Rectangle(right ? width - _AvatarSize : 0, 0, _AvatarSize, _AvatarSize);
            _HeaderRect = new Rectangle(Place(textLeft, textWidth, header.Width), 0, header.Width, header.Height);
            _ContentRect = new Rectangle(Place(textLeft, textWidth, bubbleWidth), header.Height + _Gap / 2, bubbleWidth, content.Height + _Padding * 2);
            Size = new Size(width, height);
            Invalidate();
        }

        private int Place(int left, int width, int itemWidth)
        {
            switch (Alignment)
            {
                case HorizontalAlignment.Right:
                    return left + width - itemWidth;
                case HorizontalAlignment.Center:
                    return left + (width - itemWidth) / 2;
                default:
                    return left;
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (_Message == null)
            {
                return;
            }
            if (_Avatar != null)
            {
                e.Graphics.DrawImage(_Avatar, _AvatarRect);
            }
            TextRenderer.DrawText(e.Graphics, _Header, Font, _HeaderRect, Color.Gray, TextFormatFlags.NoPrefix);
            using (var brush = new SolidBrush(_Message.BackColor))
            {
                e.Graphics.FillRectangle(brush, _ContentRect);
            }
            var text = Rectangle.Inflate(_ContentRect, -_Padding, -_Padding);
            Color color = _Message.ContentColor.IsEmpty ? ForeColor : _Message.ContentColor;
            TextRenderer.DrawText(e.Graphics, _Message.Content, _Message.ContentFont ?? Font, text, color, _ContentFlags);
        }
    }
}
