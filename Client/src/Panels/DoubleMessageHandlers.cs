/*
 * Delegate signatures for loading a ResDoubleDetail into a panel, clearing it, and showing the
 * bind-phone panel. Only the loader takes an argument.
 */
using System.Windows.Forms;
using Client.Helpers;
using BridaLio.Models;
using BridaLio.BLL;

namespace Client.Panels
{
    /// <summary>
    /// 双排板
    /// </summary>
    public delegate void LoadDoubleMessageHandler(BridaLio.Models.ResDoubleDetail detail);

    public delegate void ClearDoubleMessageHandler();

    public delegate void ShowBindPhonePanel();
}
