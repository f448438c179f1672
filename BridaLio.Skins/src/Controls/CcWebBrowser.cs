/*
 * Wraps WebBrowser so the native IE object is put in silent mode when attached, holding a typed
 * reference to it only while it stays attached.
 */
using SHDocVw;
using System.Windows.Forms;

namespace BridaLio.Skins.Controls
{
    /// <summary>
    /// 自定义控件，解决IE内核浏览器QQ登录问题
    /// </summary>
    public class CcWebBrowser : WebBrowser
    {
        IWebBrowser2 Iwb2;
        /// <summary>
        /// 屏蔽IE内核的弹出窗口
        /// 启用新内核的Silent属性（零对话）
        /// </summary>
        /// <param name="nativeActiveXObject"></param>
        protected override void AttachInterfaces(object nativeActiveXObject)
        {
            Iwb2 = (IWebBrowser2)nativeActiveXObject;
            // Set before the base class attaches the object.
            Iwb2.Silent = true;
            base.AttachInterfaces(nativeActiveXObject);
        }
        protected override void DetachInterfaces()
        {
            Iwb2 = null;
            base.DetachInterfaces();
        }
    }
}
