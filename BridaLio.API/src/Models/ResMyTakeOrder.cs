/*
 * Another ResList page of Order rows with no added fields.
 */
namespace BridaLio.Models
{
    public class ResMyTakeOrder : ResList<Order>
    {
    }
}
