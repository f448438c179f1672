using System.Windows.Forms;
using System.Drawing;
using System;

namespace BridaLio.Skins.Helpers
{
    /// <summary>
    /// 面板上下文对象
    /// </summary>
    internal sealed class PanelContext
    {
        /// <summary>
        /// 控件对象
        /// </summary>
        public Control Control { get; set; }

        /// <summary>
        /// 控件类型
        /// </summary>
        public Type Type { get; set; }

        /// <summary>
        /// 控件左上角作为坐标原点并向右向下增加时的横纵坐标值
        /// </summary>
        public Point? Location { get; set; }

        /// <summary>
        /// 控件高度和宽度
        /// </summary>
        public Size? Size { get; set; }

        /// <summary>
        /// 控件按需适应父窗口相应变化的方式
        /// </summary>
        public DockStyle Dock { get; set; }
    }
}
