/*
 * Adds typed reads and writes on top of a PipeStream that derived classes supply; this base never
 * opens the stream or sets m_Opened itself. Numbers travel as raw BitConverter bytes in the
 * machine's byte order, and structs as their marshalled bytes. Strings travel as a 4-byte length
 * followed by that many bytes in streamEncoding, so both ends must use the same layout and
 * encoding. Every typed read goes through ReadBytes, which waits until the full size has arrived.
 */
using BridaLio.Tools;
using System;
using System.IO;
using System.IO.Pipes;
using System.Runtime.InteropServices;
using System.Text;

namespace BridaLio.Skins.Helpers
{
    public abstract class NamedPipe
    {
        protected PipeStream m_stream;

        /// <summary>
        /// Set to Encoding.Default in the constructor, so string bytes follow the platform's
        /// default encoding unless a derived class replaces it.
        /// </summary>
        protected Encoding streamEncoding;

        protected bool m_Opened;

        public PipeStream Stream { get { return this.m_stream; } }

        // 按缓冲区大小读字符流
        public int Read(byte[] buffer, int offset, int count)
        {
            return m_stream.Read(buffer, offset, count);
        }

        // 按数据结构大小读字符流
        public int Read<T>(out T data)
        {
            // The struct is read as exactly its unmanaged size and copied into unmanaged memory so
            // PtrToStructure can rebuild it; that memory is freed even if conversion throws.
            int size = Marshal.SizeOf(typeof(T));
            byte[] buffer = this.ReadBytes(size);
            IntPtr ptr = Marshal.AllocHGlobal(size);

            try
            {
                Marshal.Copy(buffer, 0, ptr, size);
                data = (T)Marshal.PtrToStructure(ptr, typeof(T));
            }
            finally
            {
                Marshal.FreeHGlobal(ptr);
            }
            return size;
        }

        // 读整形数据
        public int ReadInt()
        {
            byte[] buffer = this.ReadBytes(4);
            return BitConverter.ToInt32(buffer, 0);
        }

        // 读长整型数据
        public long ReadLong()
        {
            byte[] buffer = this.ReadBytes(8);
            return BitConverter.ToInt64(buffer, 0);
        }

        // 读单精度浮点型
        public float ReadFloat()
        {
            byte[] buffer = this.ReadBytes(4);
            return BitConverter.ToSingle(buffer, 0);
        }

        // 读双精度浮点型
        public double ReadDouble()
        {
            byte[] buffer = this.ReadBytes(8);
            return BitConverter.ToDouble(buffer, 0);
        }

        // 读字符串
        public string ReadString()
        {
            int length;
            // The length prefix is the 4 bytes that WriteString writes with WriteInt.
            this.Read<int>(out length);
            if (length < 0)
            {
                throw new InvalidDataException("字符串长度无效。");
            }

            string str = string.Empty;
            // A zero length reads nothing more and yields an empty string.
            if (length > 0)
            {
                byte[] buffer = this.ReadBytes(length);
                str = this.streamEncoding.GetString(buffer);
            }

            return str;
        }

        // 按已到达的数据分块读取指定长度的字节
        private byte[] ReadBytes(int length)
        {
            using (var ms = new MemoryStream())
            {
                byte[] chunk = new byte[Math.Min(length, 4096)];
                int remaining = length;
                // Pipe reads may return fewer bytes than asked, so this loops until all have
                // arrived; e.g. 10000 bytes are read as at most 4096, 4096 and 1808 per call. A
                // read of 0 means the other end closed before the message was complete.
                while (remaining > 0)
                {
                    int read = this.Read(chunk, 0, Math.Min(remaining, chunk.Length));
                    if (read <= 0)
                    {
                        throw new EndOfStreamException();
                    }
                    ms.Write(chunk, 0, read);
                    remaining -= read;
                }
                return ms.ToArray();
            }
        }

        // 按缓冲区大小写字符流
        public void Write(byte[] buffer, int offset, int count)
        {
            m_stream.Write(buffer, offset, count);
        }

        // 按数据结构大小写字符流
        public void Write<T>(T data)
        {
            int size = Marshal.SizeOf(data);
            byte[] buffer = ObjectToByteArray.ToByteArray(data);
            this.Write(buffer, 0, size);
        }

        // 写整形数据
        public void WriteInt(int i)
        {
            int size = 4;
            byte[] buffer = BitConverter.GetBytes(i);
            this.Write(buffer, 0, size);
        }

        // 写浮点型
        public void WriteFloat(float f)
        {
            int size = 4;
            byte[] buffer = BitConverter.GetBytes(f);
            this.Write(buffer, 0, size);
        }

        // 写双精度浮点型
        public void WriteDouble(double d)
        {
            int size = 8;
            byte[] buffer = BitConverter.GetBytes(d);
            this.Write(buffer, 0, size);
        }

        // 写字符串
        public void WriteString(string str)
        {
            // The prefix is the byte count, not the character count, so multi-byte characters are
            // measured correctly on read.
            byte[] buffer = this.streamEncoding.GetBytes(str);
            int length = buffer.Length;

            this.WriteInt(length);
            if (length > 0)
            {
                this.Write(buffer, 0, buffer.Length);
            }
        }

        public NamedPipe()
        {
            this.streamEncoding = Encoding.Default;
        }

        ~NamedPipe()
        {
            if (this.m_Opened)
            {
                this.m_stream.Close();
            }
        }

        /// <summary>
        /// Does nothing unless a derived class has marked the stream opened.
        /// </summary>
        public void Close()
        {
            if (this.m_Opened)
            {
                this.m_stream.Close();
            }
        }
    }
}
