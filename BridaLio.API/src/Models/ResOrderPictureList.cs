/*
 * A page of OrderPicture entries, using ResList's paging fields.
 */
namespace BridaLio.Models
{
    public class ResOrderPictureList : ResList<OrderPicture>
    {
    }
}
