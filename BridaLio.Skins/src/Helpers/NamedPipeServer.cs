/*
 * Wraps a server pipe stream: the constructor creates it and marks it opened at once, and
 * WaitForConnection blocks until a client connects.
 */
using System.IO.Pipes;

namespace BridaLio.Skins.Helpers
{
    /// <summary>
    /// 具名管道服务器端
    /// </summary>
    public class NamedPipeServer : NamedPipe
    {
        /// <summary>
        /// 等待客户端连接
        /// </summary>
        public void WaitForConnection()
        {
            (this.Stream as NamedPipeServerStream).WaitForConnection();
        }

        public NamedPipeServer(string pipeName, PipeDirection direction)
        {
            m_stream = new NamedPipeServerStream(pipeName, direction);
            m_Opened = true;
        }
    }
}
