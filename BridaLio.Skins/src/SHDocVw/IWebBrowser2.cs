/*
 * COM interop declaration of IWebBrowser2 that exposes its Name and Silent properties.
 */
using System;
using System.Reflection;
using System.Runtime.InteropServices;

namespace SHDocVw
{
    [ComImport, Guid("D30C1661-CDAF-11D0-8A3E-00C04FC9E26E"), DefaultMember("Name"), TypeIdentifier]
    public interface IWebBrowser2 : IWebBrowserApp
    {
        [DispId(0)]
        string Name { [DispId(0)] [return: MarshalAs(UnmanagedType.BStr)] get; }

        /// <summary>
        /// 0x227 is 551 in hex, so the accessors share the property's dispatch id.
        /// </summary>
        [DispId(551)]
        bool Silent { [param: In] [DispId(0x227)] set; [DispId(0x227)] get; }
    }
}
