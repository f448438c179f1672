/*
 * Holds deal_hours as an integer and the server time as a string.
 */
namespace BridaLio.Models
{
    public class SystemInfo
    {
        public int deal_hours { get; set; }
        public string server_time { get; set; }
    }
}
