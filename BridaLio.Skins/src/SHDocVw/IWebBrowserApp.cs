/*
 * COM interop declaration of IWebBrowserApp that exposes only Name, whose dispatch id 0 marks the
 * default member.
 */
using System;
using System.Reflection;
using System.Runtime.InteropServices;

namespace SHDocVw
{
    [ComImport, Guid("0002DF05-0000-0000-C000-000000000046"), DefaultMember("Name"), TypeIdentifier]
    public interface IWebBrowserApp : IWebBrowser
    {
        [DispId(0)]
        string Name { [return: MarshalAs(UnmanagedType.BStr)] [DispId(0)] get; }
    }
}
