/*
 * Text box that draws its own one-pixel border when BorderStyle is FixedSingle. The mouse and
 * focus overrides update _IsMouseOver and invalidate the control so it repaints. After default
 * handling of the two listed messages, WndProc gets the window DC and picks the hot or base
 * colour. It then draws the rectangle and releases the DC.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Client.Controls
{
    [ToolboxItem(true)]
	public class TextBoxControl : TextBox
	{
		[DllImport("user32.dll")]
		private static extern System.IntPtr GetWindowDC(System.IntPtr hWnd);

		[DllImport("user32.dll")]
		private static extern int ReleaseDC(System.IntPtr hWnd, System.IntPtr hDC);

		private bool _HotTrack = true;
		[Category("行为"), Description("获得或设置一个值，指示当鼠标经过控件时控件边框是否发生变化。只在控件的BorderStyle为FixedSingle时有效"), DefaultValue(true)]
		public bool HotTrack
		{
			get
			{
				return _HotTrack;
			}
			set
			{
				_HotTrack = value;
				Invalidate();
			}
		}
		private Color _BorderColor = System.Drawing.Color.FromArgb(167, 166, 170);
		[Category("外观"), Description("获得或设置控件的边框颜色"), DefaultValue(typeof(System.Drawing.Color), "#A7A6AA")]
		public Color BorderColor
		{
			get
			{
				return _BorderColor;
			}
			set
			{
				_BorderColor = value;
				Invalidate();
			}
		}
		private Color _HotColor = System.Drawing.Color.FromArgb(51, 94, 168);
		[Category("外观"), Description("获得或设置当鼠标经过控件时控件的边框颜色。只在控件的BorderStyle为FixedSingle时有效"), DefaultValue(typeof(System.Drawing.Color), "#335EA8")]
		public Color HotColor
		{
			get
			{
				return _HotColor;
			}
			set
			{
				_HotColor = value;
				Invalidate();
			}
		}
		/// <summary>
		/// Set by OnMouseMove and cleared by OnMouseLeave. WndProc reads it to choose the hot
		/// colour when the control is not focused.
		/// </summary>
		private bool _IsMouseOver = false;
		protected override void OnMouseMove(MouseEventArgs e)
		{
			_IsMouseOver = true;
			if (_HotTrack)
			{
				Invalidate();
			}
			base.OnMouseMove(e);
		}

		protected override void OnMouseLeave(System.EventArgs e)
		{
			_IsMouseOver = false;
			if (_HotTrack)
			{
				Invalidate();
			}
			base.OnMouseLeave(e);
		}

		protected override void OnGotFocus(EventArgs e)
		{
			if (_HotTrack)
			{
				Invalidate();
			}
			base.OnGotFocus(e);
		}

		protected override void OnLostFocus(EventArgs e)
		{
			if (_HotTrack)
			{
				Invalidate();
			}
			base.OnLostFocus(e);
		}

		protected override void WndProc(ref Message m)
		{
			// Default processing runs first, so the custom border is drawn over whatever the base
			// painting produced.
			base.WndProc(ref m);
			if (m.Msg == 0x000F || m.Msg == 0x0133)
			{
				System.IntPtr hDC = GetWindowDC(m.HWnd);
				// A zero handle means no device context was obtained, so drawing is skipped and
				// there is nothing to release.
				if (hDC.ToInt32() == 0) return;
				//如果窗体有边框 则绘制边框 
				if (this.BorderStyle == System.Windows.Forms.BorderStyle.FixedSingle)
				{
					Pen borderPen = new Pen(_BorderColor, 1f);
					// With HotTrack off, the pen keeps _BorderColor. With it on, focus wins over
					// hover; for example, focused with the mouse elsewhere still gives _HotColor.
					if (_HotTrack)
					{
						if (this.Focused)
						{
							borderPen.Color = _HotColor;
						}
						else
						{
							if (_IsMouseOver)
							{
								borderPen.Color = _HotColor;
							}
							else
							{
								borderPen.Color = _BorderColor;
							}
						}
					}
					Graphics g = Graphics.FromHdc(hDC);
					//抗锯齿 
					g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
					// Width - 1 and Height - 1 keep the outline inside the window, because
					// DrawRectangle spans one pixel more than the given size.
					g.DrawRectangle(borderPen, 0, 0, this.Width - 1, this.Height - 1);
					borderPen.Dispose();
					g.Dispose();
				}
				m.Result = IntPtr.Zero;
				// The DC is released for every handled message, whether or not a border was drawn.
				ReleaseDC(m.HWnd, hDC);
			}
		}
	}
}
