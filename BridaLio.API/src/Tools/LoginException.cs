using System;

namespace BridaLio.Tools
{
    /// <summary>
    /// 账号已在其他客户端登录
    /// </summary>
    public class LoginException : Exception
    {
        public LoginException()
            : base("引发类型为“BridaLio.Tools.LoginException”的异常。")
        {
        }
    }
}
