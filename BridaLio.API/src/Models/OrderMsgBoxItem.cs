/*
 * One message box entry per order; the capitalized names bind case-insensitively to the JSON keys.
 */
namespace BridaLio.Models
{
    public class OrderMsgBoxItem
    {
        public string Order_no { get; set; }
        public string Send_nickname { get; set; }
        public string Head_pic { get; set; }
        public string Message { get; set; }
        public string Time { get; set; }
    }
}
