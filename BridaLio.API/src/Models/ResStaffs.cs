/*
 * A page of Staff entries, using ResList's paging fields.
 */
namespace BridaLio.Models
{
    public class ResStaffs : ResList<Staff>
    {
    }
}
