/*
 * A page of TrainerDetails entries, using ResList's paging fields.
 */
namespace BridaLio.Models
{
    public class ResTrainerList : ResList<TrainerDetails>
    {
    }
}
