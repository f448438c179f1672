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
            // task.Result no longer waits, and it cannot rethrow because RunMethod swallows every
            // exception.
            var task = Task.Run(() => RunMethod(method));
            ShowLoading(owner, task);
            return task.Result;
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
        }

        private static void ShowLoading(Form owner, Task task)
        {
            var loadForm = new FormLoading(owner, task);
            loadForm.ShowDialog(owner);
        }

        /// <summary>
        /// Every exception is swallowed and default(T) returned. Only the login-conflict exception
        /// shows a warning and restarts. It is matched by message text, so this holds only while
        /// that exception keeps its default message.
        /// </summary>
        private static T RunMethod<T>(AnyMethodWithResult<T> method)
        {
            try
            {
                return method();
            }
            catch (Exception ex)
            {
                if (ex.Message == "引发类型为“BridaLio.Tools.LoginException”的异常。")
                {
                    MsgBoxHelper.ShowWarning("该账号已在其他客户端登陆，请重新登陆，如并非您本人操作请及时修改密码。");
                    Application.Restart();
                }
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
            catch (Exception ex)
            {
                if (ex.Message == "引发类型为“BridaLio.Tools.LoginException”的异常。")
                {
                    MsgBoxHelper.ShowWarning("该账号已在其他客户端登陆，请重新登陆，如并非您本人操作请及时修改密码。");
                    Application.Restart();
                }
            }
        }
        #endregion

        // 加载代理<T>
        public delegate T AnyMethodWithResult<T>();

        // 加载代理
        public delegate void AnyMethodWithoutResult();
    }
}
