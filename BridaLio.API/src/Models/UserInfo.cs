/*
 * The account profile from Query and the base class of ResLogin. Money fields stay strings, while
 * is_truename_verify and truename_status are integers.
 */
namespace BridaLio.Models
{
    public class UserInfo
    {
        public string account_name { get; set; }
        public string nickname { get; set; }
        public string mobile { get; set; }
        public string head_pic { get; set; }
        public string money_total { get; set; }
        public string money_lock { get; set; }
        public string money_available { get; set; }
        public int is_truename_verify { get; set; }
        public int truename_status { get; set; }
        public string truename { get; set; }
        /// <summary>
        /// chid_no is the same key that ValidateTrueName sends the ID card number under.
        /// </summary>
        public string chid_no { get; set; }
    }
}
