using System;
using System.Drawing;
using System.Windows.Forms;

namespace BridaLio.Skins.Controls
{
    /// <summary>
    /// 聊天消息
    /// </summary>
    public class ChatMessage : IMessage
    {
        public bool IsSystem { get; set; }

        public string Avator { get; set; }

        public string Name { get; set; }

        public string Content { get; set; }

        public DateTime? Time { get; set; }

        public HorizontalAlignment Alignment { get; set; }

        public Color BackColor { get; set; }

        public Color ContentColor { get; set; }

        public Font ContentFont { get; set; }
    }
}
