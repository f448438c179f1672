/*
 * Contract for a message manager that reloads its content from a read-status string.
 */
using System.Windows.Forms;
using Client.Helpers;
using Client.Panels;

namespace Client.Helpers
{
    public interface IMsgMgr
    {
        void ReLoad(string is_read);
    }
}
