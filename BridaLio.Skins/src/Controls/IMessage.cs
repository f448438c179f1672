using BridaLio.Skins.Helpers;
using SHDocVw;
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;

namespace BridaLio.Skins.Controls
{
    /// <summary>
    /// 消息接口
    /// </summary>
    public interface IMessage
    {
        /// <summary>
        /// 是否为系统消息
        /// </summary>
        bool IsSystem { get; }

        /// <summary>
        /// 头像路径
        /// </summary>
        string Avator { get; }

        /// <summary>
        /// 名称
        /// </summary>
        string Name { get; }

        /// <summary>
        /// 消息内容
        /// </summary>
        string Content { get; }

        /// <summary>
        /// 消息时间
        /// </summary>
        DateTime? Time { get; }

        /// <summary>
        /// 消息显示方向
        /// </summary>
        HorizontalAlignment Alignment { get; }

        /// <summary>
        /// 背景颜色
        /// </summary>
        Color BackColor { get; }

        /// <summary>
        /// 消息颜色
        /// </summary>
        Color ContentColor { get; }

        /// <summary>
        /// 消息字体
        /// </summary>
        Font ContentFont { get; set; }
    }
}
