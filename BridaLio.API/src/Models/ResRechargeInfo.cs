/*
 * The recharge log page of RechargeInfoAdd rows, returned by QueryRechargeInfo.
 */
namespace BridaLio.Models
{
    public class ResRechargeInfo : ResList<RechargeInfoAdd>
    {
    }
}
