/*
 * A page of Relation entries, using ResList's paging fields.
 */
namespace BridaLio.Models
{
    public class ResRelationList : ResList<Relation>
    {
    }
}
