/*
 * One withdrawal account from the bank list endpoint; the fields are named exactly as the JSON
 * keys.
 */
namespace BridaLio.Models
{
    public class BankAccountInfo
    {
        public string id { get; set; }
        public string bank_account { get; set; }
        public string bank_true_name { get; set; }
        public string bank_type { get; set; }
    }
}
