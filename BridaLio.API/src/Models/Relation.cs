/*
 * One relation entry. is_black is a string, while id, account_id and group_id are integers.
 */
namespace BridaLio.Models
{
    public class Relation
    {
        public int id { get; set; }
        public int account_id { get; set; }
        public string account_name { get; set; }
        public string nickname { get; set; }
        public string type { get; set; }
        public int group_id { get; set; }
        public string remark { get; set; }
        public string is_black { get; set; }
    }
}
