using System.IO.Pipes;

namespace BridaLio.Skins.Helpers
{
    /// <summary>
    /// 命名管道服务器端
    /// </summary>
    public class NamedPipeServer : NamedPipe
    {
        /// <summary>
        /// 构造
        /// </summary>
        /// <param name="pipeName">管道名称</param>
        /// <param name="direction">管道方向</param>
        public NamedPipeServer(string pipeName, PipeDirection direction)
            : base()
        {
            // Create the new pipe.
            m_stream = new NamedPipeServerStream(pipeName, direction);
            // Marked open as soon as the stream exists; Read and Write still need
            // WaitForConnection to have returned.
            m_Opened = true;
        }

        /// <summary>
        /// 连接
        /// </summary>
        public void WaitForConnection()
        {
            (Stream as NamedPipeServerStream).WaitForConnection();
        }
    }
}
