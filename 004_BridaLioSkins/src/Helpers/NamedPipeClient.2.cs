using System.IO.Pipes;

namespace BridaLio.Skins.Helpers
{
    /// <summary>
    /// 命名管道客户端
    /// </summary>
    public class NamedPipeClient : NamedPipe
    {
        /// <summary>
        /// 构造
        /// </summary>
        /// <param name="serverName">服务器名称</param>
        /// <param name="pipeName">管道名称</param>
        /// <param name="direciton">管道方向</param>
        public NamedPipeClient(string serverName, string pipeName, PipeDirection direciton)
            : base()
        {
            // The stream is created unconnected; Connect must return before any Read or Write.
            m_stream = new NamedPipeClientStream(serverName, pipeName, direciton);
        }

        /// <summary>
        /// 析构
        /// </summary>
        ~NamedPipeClient()
        {
            if (m_Opened)
            {
                Stream.Close();
            }
        }

        /// <summary>
        /// 连接
        /// </summary>
        public void Connect()
        {
            (Stream as NamedPipeClientStream).Connect();
            // Set only after Connect returns, so Close and the finalizers skip a stream that never
            // connected.
            m_Opened = true;
        }
    }
}
