using BridaLio.Skins.Controls;
using BridaLio.Skins.Forms;
using BridaLio.Tests.Skins;
using Client.Forms;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace BridaLio.Tests.Client
{
    /// <summary>
    /// Runs a step of a window while a timer answers the dialogs it opens, and tells what they said.
    /// </summary>
    internal static class Dialogs
    {
        /// <summary>
        /// A message box is closed and its text kept; the pay password dialog is answered with password, or
        /// cancelled when there is none, and kept as "pay:" + password; any other window is handed to other.
        /// </summary>
        public static List<string> Answer(Action act, Action<Form> other = null, string password = null)
        {
            var said = new List<string>();
            var done = new HashSet<Form>();
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                foreach (var form in Application.OpenForms.Cast<Form>().Where(f => f.Visible && done.Add(f)).ToList())
                {
                    if (form is FormMsgBox box)
                    {
                        said.Add(box.Content);
                        box.Close();
                    }
                    else if (form is FormPayPassword)
                    {
                        said.Add("pay:" + password);
                        Ui.Field<TextBox>(form, "txtPassword").Text = password;
                        Ui.Field<Button>(form, password == null ? "btnCancel" : "btnOK").PerformClick();
                    }
                    else
                    {
                        done.Remove(form);
                        other?.Invoke(form);
                    }
                }
            };
            timer.Start();
            try
            {
                act();
            }
            finally
            {
                timer.Dispose();
            }
            return said;
        }

        /// <summary>
        /// The texts a chat control shows, top to bottom.
        /// </summary>
        public static List<string> Shown(ChatControl chat)
        {
            return Ui.Field<List<MessageControl>>(chat, "_MsgCtrls").Select(m => Ui.Field<IMessage>(m, "_Message").Content).ToList();
        }

        public static void Pump()
        {
            for (int i = 0; i < 5; i++)
            {
                Application.DoEvents();
            }
        }
    }
}
