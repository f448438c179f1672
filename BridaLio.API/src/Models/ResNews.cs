/*
 * A page of News items, using ResList's total, count and list.
 */
namespace BridaLio.Models
{
    public class ResNews : ResList<News>
    {
    }
}
