/*
 * Declares a mouse-direction enum and a delegate type that takes a button and a selected flag.
 */
using BridaLio.Skins.Helpers;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;

namespace BridaLio.Skins.Helpers
{
    public enum MouseDirection
    {
        /// <summary>
        /// Each direction is a distinct power of two, so Top|Left gives 5 without clashing.
        /// </summary>
        None = 0,
        Top = 4,
        Left = 1,
        Right = 2,
        Bottom = 8,
    }

    public delegate void UpdateTabButtonDelegate(Button button, bool selected);
}
