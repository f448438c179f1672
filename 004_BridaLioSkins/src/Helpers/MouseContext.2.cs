using System.Drawing;
using System.Windows.Forms;

namespace BridaLio.Skins.Helpers
{
    /// <summary>
    /// Per-control click state: ClickTimes counts presses until the timer below clears it.
    /// </summary>
    public class MouseContext
    {
        /// <summary>
        /// 计时器
        /// </summary>
        public Timer Timer { get; private set; }

        /// <summary>
        /// 单击次数
        /// </summary>
        public int ClickTimes { get; set; }

        /// <summary>
        /// 刷新左键按下状态
        /// </summary>
        public bool LeftFlag { get; set; }

        /// <summary>
        /// 点击的坐标
        /// </summary>
        public Point Point
        {
            get { return _point; }
        }

        //点击的坐标
        private Point _point = default(Point);

        /// <summary>
        /// 构造函数
        /// </summary>
        public MouseContext()
        {
            Timer = new Timer();
            Timer.Interval = 300;
            // Once started, the timer fires once after 300 ms, stops itself and resets ClickTimes,
            // which bounds how long clicks accumulate.
            Timer.Tick += (s, e1) =>
            {
                Timer.Stop();
                ClickTimes = 0;
            };
        }

        /// <summary>
        /// 设置按下时的坐标
        /// </summary>
        /// <param name="x">x</param>
        /// <param name="y">y</param>
        public void SetPoint(int x, int y)
        {
            // Point is a struct, so the backing field is written in place; the Point property
            // hands out copies.
            _point.X = x;
            _point.Y = y;
        }
    }
}
