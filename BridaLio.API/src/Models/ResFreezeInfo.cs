/*
 * The freeze log page of MoneyRecord rows, returned by QueryFreezeInfo.
 */
namespace BridaLio.Models
{
    public class ResFreezeInfo : ResList<MoneyRecord>
    {
    }
}
