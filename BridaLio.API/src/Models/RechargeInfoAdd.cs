/*
 * Returned by charge_create, and also the row type of the recharge log pages.
 */
namespace BridaLio.Models
{
    public class RechargeInfoAdd
    {
        public string order_no { get; set; }
        public string type { get; set; }
        public decimal amount { get; set; }
        public string status { get; set; }
        public string created_at { get; set; }
    }
}
