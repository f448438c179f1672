using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace BridaLio.Tests.Skins
{
    /// <summary>
    /// Shows controls in a window under Xvfb and reads their private parts.
    /// </summary>
    internal static class Ui
    {
        public static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(owner);
        }

        public static Form Show(Control control, int width = 640, int height = 460)
        {
            var form = new Form { ClientSize = new Size(width, height) };
            form.Controls.Add(control);
            form.Show();
            Application.DoEvents();
            return form;
        }

        /// <summary>
        /// Runs answer from the message loop of the modal dialog that show opens.
        /// </summary>
        public static T Modal<T>(Func<T> show, Action answer)
        {
            var timer = new Timer { Interval = 200 };
            timer.Tick += (s, e) => { timer.Stop(); answer(); };
            timer.Start();
            return show();
        }
    }
}
