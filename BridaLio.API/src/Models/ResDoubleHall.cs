/*
 * The hall page returned by GetDoubleList: a ResList of Order.
 */
namespace BridaLio.Models
{
    public class ResDoubleHall : ResList<Order>
    {
    }
}
