/*
 * The money log page; it adds its own change string, as Base also has.
 */
namespace BridaLio.Models
{
    public class ResMoneyInfo : ResList<MoneyRecord>
    {
        public string change { get; set; }
    }
}
