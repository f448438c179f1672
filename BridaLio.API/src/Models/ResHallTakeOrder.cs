/*
 * A page of Order rows with nothing added beyond ResList.
 */
namespace BridaLio.Models
{
    public class ResHallTakeOrder : ResList<Order>
    {
    }
}
