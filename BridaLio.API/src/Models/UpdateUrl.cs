/*
 * Holds a single url string from the server reply.
 */
namespace BridaLio.Models
{
    public class UpdateUrl
    {
        public string url { get; set; }
    }
}
