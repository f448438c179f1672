/*
 * The login reply: every UserInfo field plus account_id and access_token.
 */
namespace BridaLio.Models
{
    public class ResLogin : UserInfo
    {
        public int account_id { get; set; }
        public string access_token { get; set; }
    }
}
