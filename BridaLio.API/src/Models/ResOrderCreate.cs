/*
 * The data holds only a single order_no string.
 */
namespace BridaLio.Models
{
    public class ResOrderCreate
    {
        public string order_no { get; set; }
    }
}
