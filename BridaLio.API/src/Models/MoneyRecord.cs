/*
 * One money movement row, with a decimal amount and string status, shared by the money, freeze and
 * cash log pages.
 */
namespace BridaLio.Models
{
    public class MoneyRecord
    {
        public string order_no { get; set; }
        public string category { get; set; }
        public decimal amount { get; set; }
        public string status { get; set; }
        public string remark { get; set; }
        public string created_at { get; set; }
    }
}
