/*
 * A page of Order rows with no fields beyond ResList.
 */
namespace BridaLio.Models
{
    public class ResMyPubOrder : ResList<Order>
    {
    }
}
