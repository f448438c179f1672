// Stand-in for CCWin.SkinControl.SkinLine of the CCWin (CSkin) skin library, which no package
// registry serves: a control that draws a horizontal line of LineColor and LineHeight.
using System.Drawing;
using System.Windows.Forms;

namespace CCWin.SkinControl
{
    public class SkinLine : Control
    {
        private Color _LineColor = Color.Gray;
        private int _LineHeight = 1;

        public SkinLine()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
        }

        public Color LineColor
        {
            get { return _LineColor; }
            set { _LineColor = value; Invalidate(); }
        }

        public int LineHeight
        {
            get { return _LineHeight; }
            set { _LineHeight = value; Invalidate(); }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            using (var brush = new SolidBrush(_LineColor))
            {
                e.Graphics.FillRectangle(brush, 0, (Height - _LineHeight) / 2, Width, _LineHeight);
            }
        }
    }
}
