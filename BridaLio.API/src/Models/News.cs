/*
 * A news item with a numeric id, title, content and creation time string.
 */
namespace BridaLio.Models
{
    public class News
    {
        public int id { get; set; }
        public string title { get; set; }
        public string content { get; set; }
        public string created_at { get; set; }
    }
}
