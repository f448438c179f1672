/*
 * A page of login log entries, using ResList's total, count and list.
 */
namespace BridaLio.Models
{
    public class LoginLog : ResList<LoginLogItem>
    {
    }
}
