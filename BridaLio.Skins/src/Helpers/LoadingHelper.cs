using BridaLio.Skins.Forms;
using BridaLio.Tools;
using System;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace BridaLio.Skins.Helpers
{
    /// <summary>
    /// Runs work either inline or on a thread-pool task, with a modal loading form keeping the UI
    /// responsive meanwhile.
    /// </summary>
    public static class LoadingHelper
    {
        #region 加载 - 方法二

        /// <summary>
        /// 加载
        /// </summary>
        /// <param name="owner">所属界面</param>
        /// <param name="method">方法</param>
        /// <param name="showLoading">是否显示动画</param>
        public static T Load<T>(Form owner, AnyMethodWithResult<T> method, bool showLoading = true)
        {
            if (!showLoading)
            {
                return RunMethod(method);
            }

            // ShowDialog blocks until FormLoading sees the task has stopped and closes. By then
            // the result no longer waits, and a failure of the method is rethrown here.
            var task = Task.Run(() => RunMethod(method));
            ShowLoading(owner, task);
            return task.GetAwaiter().GetResult();
        }

        /// <summary>
        /// 加载
        /// </summary>
        /// <param name="owner">所属界面</param>
        /// <param name="method">方法</param>
        /// <param name="showLoading">是否显示动画</param>
        public static void Load(Form owner, AnyMethodWithoutResult method, bool showLoading = true)
        {
            if (!showLoading)
            {
                RunMethod(method);
                return;
            }

            var task = Task.Run(() => { RunMethod(method); });
            ShowLoading(owner, task);
            task.GetAwaiter().GetResult();
        }

        private static void ShowLoading(Form owner, Task task)
        {
            var loadForm = new FormLoading(owner, task);
            loadForm.ShowDialog(owner);
        }

        /// <summary>
        /// The login-conflict exception shows a warning, restarts and gives default(T); any other
        /// exception reaches the caller.
        /// </summary>
        private static T RunMethod<T>(AnyMethodWithResult<T> method)
        {
            try
            {
                return method();
            }
            catch (LoginException)
            {
                MsgBoxHelper.ShowWarning("该账号已在其他客户端登陆，请重新登陆，如并非您本人操作请及时修改密码。");
                Application.Restart();
                return default(T);
            }
        }

        /// <summary>
        /// Same rules as the generic overload, without a result.
        /// </summary>
        private static void RunMethod(AnyMethodWithoutResult method)
        {
            try
            {
                method();
            }
            catch (LoginException)
            {
                MsgBoxHelper.ShowWarning("该账号已在其他客户端登陆，请重新登陆，如并非您本人操作请及时修改密码。");
                Application.Restart();
            }
        }
        #endregion

        // 加载代理<T>
        public delegate T AnyMethodWithResult<T>();

        // 加载代理
        public delegate void AnyMethodWithoutResult();
    }
}
