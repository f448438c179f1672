/*
 * One application from an order's detail list. Id is an int, and Order_no and Apply_order_no hold
 * two order numbers.
 */
namespace BridaLio.Models
{
    public class ResDoubleDetail
    {
        public int Id { get; set; }
        public string Order_no { get; set; }
        public string Apply_order_no { get; set; }
        public string Nickname { get; set; }
        public string Head_pic { get; set; }
        public string Content { get; set; }
        public string Created_at { get; set; }
    }
}
