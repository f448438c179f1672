/*
 * One login log entry: IP, MAC address and creation time, all kept as strings.
 */
namespace BridaLio.Models
{
    public class LoginLogItem
    {
        public string ip { get; set; }
        public string mac_addr { get; set; }
        public string created_at { get; set; }
    }
}
