/*
 * A role with an id, name, description and a permission string.
 */
namespace BridaLio.Models
{
    public class Role
    {
        public int id { get; set; }
        public string name { get; set; }
        public string description { get; set; }
        public string permission { get; set; }
    }
}
