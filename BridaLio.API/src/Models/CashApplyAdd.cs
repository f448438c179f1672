/*
 * Holds the same bank_id, amount and pay_pwd fields that CashApply sends.
 */
namespace BridaLio.Models
{
    public class CashApplyAdd
    {
        public string bank_id { get; set; }
        public decimal amount { get; set; }
        public string pay_pwd { get; set; }
    }
}
