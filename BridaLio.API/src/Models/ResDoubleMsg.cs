/*
 * One message in an application's thread, returned as an array by GetMessages.
 */
namespace BridaLio.Models
{
    public class ResDoubleMsg
    {
        public string Nickname { get; set; }
        public string Head_pic { get; set; }
        public string Content { get; set; }
        public string Created_at { get; set; }
    }
}
