/*
 * Delegate signatures for panel close and select callbacks. Each carries a position index plus
 * either a numeric id or an order-number string.
 */
using System.Windows.Forms;

namespace Client.Controls
{
    public delegate void PanelCloseHandler(int index, int id);
    public delegate void PanelSelectHandler(int index, int id, bool selected);
    public delegate void PanelCloseMsgHandler(int index, string orderNo);
    public delegate void PanelSelectMsgHandler(int index, string orderNo, bool selected);
}
