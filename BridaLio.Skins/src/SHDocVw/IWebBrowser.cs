using System.Runtime.InteropServices;

namespace SHDocVw
{
    [ComImport, Guid("EAB22AC1-30C1-11CF-A7EB-0000C05BAE0B"), TypeIdentifier]
    public interface IWebBrowser
    {
    }
}
