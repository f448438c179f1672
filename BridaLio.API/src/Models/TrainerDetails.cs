/*
 * One trainer entry. Like Relation, it has group_id, remark and a string is_black, and it also has
 * head_pic.
 */
namespace BridaLio.Models
{
    public class TrainerDetails
    {
        public int id { get; set; }
        public string account_name { get; set; }
        public string nickname { get; set; }
        public string head_pic { get; set; }
        public int group_id { get; set; }
        public string remark { get; set; }
        public string is_black { get; set; }
    }
}
