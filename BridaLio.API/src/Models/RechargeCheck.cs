/*
 * The charge_check reply: order number, decimal amount and status string.
 */
namespace BridaLio.Models
{
    public class RechargeCheck
    {
        public string order_no { get; set; }
        public decimal amount { get; set; }
        public string status { get; set; }
    }
}
