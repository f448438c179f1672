/*
 * Wraps a client pipe stream: the constructor creates it, Connect blocks until a server accepts,
 * and the finalizer closes it only after a connect.
 */
using System.IO;
using System.IO.Pipes;

namespace BridaLio.Skins.Helpers
{
    /// <summary>
    /// 具名管道客户端
    /// </summary>
    public class NamedPipeClient : NamedPipe
    {
        /// <summary>
        /// 等待连接服务器端
        /// </summary>
        public void Connect()
        {
            (this.Stream as NamedPipeClientStream).Connect();
            // Only reached if Connect returned without throwing.
            m_Opened = true;
        }

        public NamedPipeClient(string serverName, string pipeName, PipeDirection direciton)
        {
            m_stream = new NamedPipeClientStream(serverName, pipeName, direciton);
        }
        ~NamedPipeClient()
        {
            if (m_Opened)
            {
                this.Stream.Close();
            }
        }
    }
}
