/*
 * A staff member: account id and name, real name, an integer post_id and a remark.
 */
namespace BridaLio.Models
{
    public class Staff
    {
        public int account_id { get; set; }
        public string account_name { get; set; }
        public string truename { get; set; }
        public int post_id { get; set; }
        public string remark { get; set; }
    }
}
