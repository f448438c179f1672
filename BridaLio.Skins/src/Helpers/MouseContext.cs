/*
 * Keeps mouse state for click counting; the 300 ms timer, once started, stops itself and resets
 * ClickTimes to zero, ending a run of clicks.
 */
using System.Drawing;
using System.Windows.Forms;

namespace BridaLio.Skins.Helpers
{
    public class MouseContext
    {
        private Point _point;

        public Point Point { get { return _point; } }

        public Timer Timer { get; private set; }

        public int ClickTimes { get; set; }

        public bool LeftFlag { get; set; }

        public MouseContext()
        {
            Timer = new Timer();
            Timer.Interval = 300;
            Timer.Tick += (s, e) => { Timer.Stop(); ClickTimes = 0; };
        }

        public void SetPoint(int x, int y)
        {
            // Sets the struct field in place; through the Point property only a copy would change.
            _point.X = x;
            _point.Y = y;
        }
    }
}
