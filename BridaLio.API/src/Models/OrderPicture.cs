/*
 * A picture attached to an order, with the poster's name, the pic value and text.
 */
namespace BridaLio.Models
{
    public class OrderPicture
    {
        public int id { get; set; }
        public string account_name { get; set; }
        public string pic { get; set; }
        public string content { get; set; }
        public string created_at { get; set; }
    }
}
