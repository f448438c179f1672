/*
 * A page of withdrawal records, each one a MoneyRecord.
 */
namespace BridaLio.Models
{
    public class ResCashInfo : ResList<MoneyRecord>
    {
    }
}
