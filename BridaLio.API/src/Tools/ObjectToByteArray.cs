using System;
using System.Runtime.InteropServices;

namespace BridaLio.Tools
{
    public static class ObjectToByteArray
    {
        /// <summary>
        /// 结构体按其非托管布局转为字节流
        /// </summary>
        public static byte[] ToByteArray<T>(T data)
        {
            int size = Marshal.SizeOf(data);
            byte[] buffer = new byte[size];
            IntPtr ptr = Marshal.AllocHGlobal(size);
            try
            {
                Marshal.StructureToPtr(data, ptr, false);
                Marshal.Copy(ptr, buffer, 0, size);
            }
            finally
            {
                Marshal.FreeHGlobal(ptr);
            }
            return buffer;
        }
    }
}
