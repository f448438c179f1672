/*
 * One order as listed in the hall and order pages. The price and money fields are decimal,
 * order_hours and is_lock are integers, and everything else stays a string.
 */
namespace BridaLio.Models
{
    public class Order
    {
        public string order_no { get; set; }
        public string order_title { get; set; }
        public string server_code { get; set; }
        public decimal order_price { get; set; }
        public decimal order_add_price { get; set; }
        public decimal safe_money { get; set; }
        public decimal speed_money { get; set; }
        public int order_hours { get; set; }
        public string game_account { get; set; }
        public string game_pwd { get; set; }
        public string game_actor { get; set; }
        public string order_current { get; set; }
        public string order_content { get; set; }
        public string order_contact { get; set; }
        public string order_mobile { get; set; }
        public string order_qq { get; set; }
        public string publish_type { get; set; }
        public string publish_value { get; set; }
        public string publisher { get; set; }
        public string soldier { get; set; }
        /// <summary>
        /// is_lock is an int, while status and publish_type remain strings, so comparisons on them
        /// use the server's text.
        /// </summary>
        public int is_lock { get; set; }
        public string status { get; set; }
        public string created_at { get; set; }
    }
}
