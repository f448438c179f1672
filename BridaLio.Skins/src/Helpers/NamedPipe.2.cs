/*
 * Wraps a protected pipe stream with typed binary reads and writes, so two ends of a pipe can
 * exchange ints, longs, floats, doubles, marshalled structs and length-prefixed strings. Every
 * typed read goes through ReadBytes, which loops on the raw Read until exactly the requested
 * number of bytes has arrived. Every typed write ends in one Write call on the stream. Numbers use
 * BitConverter's machine byte order and strings use Encoding.Default, so both peers must share
 * byte order and encoding, and each sequence of reads must mirror the sequence of writes.
 */
using System;
using System.IO;
using System.IO.Pipes;
using System.Runtime.InteropServices;
using System.Text;

namespace BridaLio.Skins.Helpers
{
    /// <summary>
    /// 命名管道操作类
    /// </summary>
    public abstract class NamedPipe
    {
        /// <summary>
        /// 数据流
        /// </summary>
        public PipeStream Stream => m_stream;

        /// <summary>
        /// 数据流
        /// </summary>
        protected PipeStream m_stream = null;

        /// <summary>
        /// 编码
        /// </summary>
        protected Encoding streamEncoding = null;

        /// <summary>
        /// 是否开启
        /// </summary>
        protected bool m_Opened = false;

        /// <summary>
        /// 构造
        /// </summary>
        public NamedPipe()
        {
            // Encoding.Default is the system code page on .NET Framework and UTF-8 on .NET Core,
            // so a string decodes correctly only if the reader resolves the same encoding as the
            // writer.
            streamEncoding = Encoding.Default;
        }

        /// <summary>
        /// 析构
        /// </summary>
        ~NamedPipe()
        {
            // The flag guard keeps the finalizer and Close from touching m_stream while m_Opened
            // is false, when the stream may not exist.
            if (m_Opened)
            {
                m_stream.Close();
            }
        }

        /// <summary>
        /// 关闭
        /// </summary>
        public void Close()
        {
            if (m_Opened)
            {
                m_stream.Close();
            }
        }

        /// <summary>
        /// 读取字节流
        /// </summary>
        /// <param name="buffer">字节流</param>
        /// <param name="offset">偏移</param>
        /// <param name="count">长度</param>
        /// <returns></returns>
        public int Read(byte[] buffer, int offset, int count)
        {
            // Returns how many bytes the pipe delivered, which can be fewer than count; callers
            // that need an exact size go through ReadBytes.
            return m_stream.Read(buffer, offset, count);
        }

        /// <summary>
        /// 读取结构体
        /// </summary>
        /// <typeparam name="T">结构体类型</typeparam>
        /// <param name="data">结构体</param>
        /// <returns></returns>
        public int Read<T>(out T data)
        {
            // Marshal.SizeOf gives the unmanaged layout size of T, which is the byte count
            // Write<T> sends when both sides use the same layout.
            int _size = Marshal.SizeOf(typeof(T));
            byte[] buffer = ReadBytes(_size);
            // The bytes are staged in unmanaged memory because PtrToStructure reads from a
            // pointer; the finally block frees that memory even when marshalling throws.
            IntPtr pt = Marshal.AllocHGlobal(_size);
            try
            {
                Marshal.Copy(buffer, 0, pt, _size);
                data = (T)Marshal.PtrToStructure(pt, typeof(T));
            }
            finally
            {
                Marshal.FreeHGlobal(pt);
            }
            // Returns the number of bytes consumed, not a success flag.
            return _size;
        }

        /// <summary>
        /// 读取整数
        /// </summary>
        /// <returns></returns>
        public int ReadInt()
        {
            int nRet = 0;
            // Four bytes in machine byte order, matching WriteInt on a peer with the same
            // endianness.
            byte[] nResult = ReadBytes(4);
            nRet = BitConverter.ToInt32(nResult, 0);
            return nRet;
        }

        /// <summary>
        /// 读取长整数
        /// </summary>
        /// <returns></returns>
        public long ReadLong()
        {
            long nRet = 0;
            // Eight bytes in machine byte order; no write method here produces a long, so the peer
            // must send one by other means.
            byte[] nResult = ReadBytes(8);
            nRet = BitConverter.ToInt64(nResult, 0);
            return nRet;
        }

        /// <summary>
        /// 读取单精度浮点数
        /// </summary>
        /// <returns></returns>
        public Single ReadFloat()
        {
            Single dRet;
            byte[] nResult = ReadBytes(4);
            dRet = BitConverter.ToSingle(nResult, 0);
            return dRet;
        }

        /// <summary>
        /// 读取双精度浮点数
        /// </summary>
        /// <returns></returns>
        public double ReadDouble()
        {
            double dRet;
            byte[] nResult = ReadBytes(8);
            dRet = BitConverter.ToDouble(nResult, 0);
            return dRet;
        }

        /// <summary>
        /// 读取字符串
        /// </summary>
        /// <returns></returns>
        public string ReadString()
        {
            int nLength;
            // The 4-byte length prefix is read through Read<int>, which marshals the same bytes
            // that WriteInt produces.
            this.Read(out nLength);
            string strRet = string.Empty;

            // A negative prefix means the reader is out of step with the writer; rejecting it also
            // keeps ReadBytes from being asked for a negative size.
            if (nLength < 0)
                throw new InvalidDataException();

            // A zero prefix consumes no further bytes and yields an empty string, mirroring
            // WriteString, which sends only the prefix for empty input.
            if (nLength > 0)
            {
                byte[] data = ReadBytes(nLength);
                strRet = streamEncoding.GetString(data);
            }

            return strRet;
        }

        /// <summary>
        /// 按实际到达的数据分块读取指定长度的字节
        /// </summary>
        /// <param name="count">长度</param>
        /// <returns></returns>
        private byte[] ReadBytes(int count)
        {
            using (MemoryStream ms = new MemoryStream())
            {
                // The scratch buffer is capped at 4096 bytes, so a large count does not allocate
                // one huge array. For count 10000, at least three reads (4096, 4096, 1808) are
                // accumulated in the MemoryStream. For count 0 the loop never runs and an empty
                // array comes back.
                byte[] chunk = new byte[Math.Min(count, 4096)];
                int remaining = count;
                while (remaining > 0)
                {
                    int read = this.Read(chunk, 0, Math.Min(remaining, chunk.Length));
                    // A zero return means the peer closed the pipe before the whole value arrived;
                    // throwing avoids handing a short buffer to BitConverter or PtrToStructure.
                    if (read <= 0)
                        throw new EndOfStreamException();
                    ms.Write(chunk, 0, read);
                    remaining -= read;
                }
                return ms.ToArray();
            }
        }

        /// <summary>
        /// 写字节流
        /// </summary>
        /// <param name="buffer">字节流</param>
        /// <param name="offset">偏移</param>
        /// <param name="count">长度</param>
        public void Write(byte[] buffer, int offset, int count)
        {
            m_stream.Write(buffer, offset, count);
        }

        /// <summary>
        /// 写结构体
        /// </summary>
        /// <typeparam name="T">结构体类型</typeparam>
        /// <param name="data">结构体</param>
        public void Write<T>(T data)
        {
            // Only the marshalled size of data is written, which is the count Read<T> expects on
            // the other side, so ToByteArray must return at least that many bytes.
            int nLength = Marshal.SizeOf(data);
            byte[] data1 = BridaLio.Tools.ObjectToByteArray.ToByteArray(data);
            this.Write(data1, 0, nLength);
        }

        /// <summary>
        /// 写整数
        /// </summary>
        /// <param name="i">整数</param>
        public void WriteInt(int i)
        {
            int length = 4;
            byte[] data = BitConverter.GetBytes(i);
            this.Write(data, 0, length);
        }

        /// <summary>
        /// 写单精度浮点数
        /// </summary>
        /// <param name="f">单精度浮点数</param>
        public void WriteFloat(float f)
        {
            int length = 4;
            byte[] data = BitConverter.GetBytes(f);
            this.Write(data, 0, length);
        }

        /// <summary>
        /// 写双精度浮点数
        /// </summary>
        /// <param name="d">双精度浮点数</param>
        public void WriteDouble(double d)
        {
            int length = 8;
            byte[] data = BitConverter.GetBytes(d);
            this.Write(data, 0, length);
        }

        /// <summary>
        /// 写字符串
        /// </summary>
        /// <param name="str">字符串</param>
        public void WriteString(string str)
        {
            // A null str throws here, before the prefix goes out, so nothing partial reaches the
            // stream.
            byte[] data = streamEncoding.GetBytes(str);
            int len = data.Length;

            // The prefix counts encoded bytes, not characters: under UTF-8, "é" sends a prefix of
            // 2 followed by two bytes.
            WriteInt(len);

            if (len > 0)
            {
                this.Write(data, 0, data.Length);
            }
        }
    }
}
