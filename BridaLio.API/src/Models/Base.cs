/*
 * The envelope every Helper reply is parsed into; a status of 1002 makes Helper throw
 * LoginException.
 */
namespace BridaLio.Models
{
    public class Base<T>
    {
        public int status { get; set; }
        public string message { get; set; }
        public T data { get; set; }
        public string change { get; set; }
    }
}
