/*
 * The data of CheckVerifyCode: a single verify_code string.
 */
namespace BridaLio.Models
{
    public class ResVerifyCode
    {
        public string verify_code { get; set; }
    }
}
