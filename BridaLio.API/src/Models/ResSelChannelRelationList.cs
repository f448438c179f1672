/*
 * A page of Relation entries, identical in shape to ResRelationList.
 */
namespace BridaLio.Models
{
    public class ResSelChannelRelationList : ResList<Relation>
    {
    }
}
