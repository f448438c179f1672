/*
 * A group record with a numeric id, a title and a type string.
 */
namespace BridaLio.Models
{
    public class Group
    {
        public int id { get; set; }
        public string title { get; set; }
        public string type { get; set; }
    }
}
