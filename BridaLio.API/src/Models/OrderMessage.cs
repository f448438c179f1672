/*
 * Pascal-cased names like Account_name still bind to lower-case keys because Json.NET matches
 * property names case-insensitively.
 */
namespace BridaLio.Models
{
    public class OrderMessage
    {
        public string Account_name { get; set; }
        public string Head_pic { get; set; }
        public string Position { get; set; }
        public string Log_type { get; set; }
        public string Log_content { get; set; }
        public string Created_at { get; set; }
    }
}
