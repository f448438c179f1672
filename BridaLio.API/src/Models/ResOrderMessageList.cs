/*
 * A page of OrderMessage entries, using ResList's paging fields.
 */
namespace BridaLio.Models
{
    public class ResOrderMessageList : ResList<OrderMessage>
    {
    }
}
