using System.Drawing;
using System.Windows.Forms;

namespace BridaLio.Skins.Helpers
{
    /// <summary>
    /// 面板类型及面板类型所在面板或所在位置
    /// </summary>
    internal sealed class PanelContext
    {
        /// <summary>
        /// 获取或设置面板类型所在上下文或位置
        /// </summary>
        public Control Control { get; set; }

        /// <summary>
        /// 获取或设置要创建的面板类型
        /// </summary>
        public System.Type Type { get; set; }

        /// <summary>
        /// 获取或设置面板类型在 <see cref="Control"/> 上的位置
        /// </summary>
        public Point? Location { get; set; }

        /// <summary>
        /// 获取或设置面板类型在 <see cref="Control"/> 上的大小
        /// </summary>
        public Size? Size { get; set; }

        /// <summary>
        /// 获取或设置面板类型在 <see cref="Control"/> 上的布局位置
        /// </summary>
        public DockStyle Dock { get; set; }
    }
}
