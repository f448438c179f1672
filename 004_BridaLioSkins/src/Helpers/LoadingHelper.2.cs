using System;

using System.Threading.Tasks;
using System.Windows.Forms;
using BridaLio.Skins.Forms;
using BridaLio.Tools;

namespace BridaLio.Skins.Helpers
{
    /// <summary>
    /// Loading帮助类
    /// </summary>
    public static class LoadingHelper
    {

        /// <summary>
        /// 有返回值的线程处理器
        /// </summary>
        /// <typeparam name="T">任意类型</typeparam>
        /// <returns></returns>
        public delegate T AnyMethodWithResult<T>();

        /// <summary>
        /// 无返回值的线程处理器
        /// </summary>
        public delegate void AnyMethodWithoutResult();

        /// <summary>
        /// 运行线程
        /// </summary>
        /// <typeparam name="T">任意类型</typeparam>
        /// <param name="owner">父窗体</param>
        /// <param name="method">线程</param>
        /// <param name="showLoading">是否显示Loading界面</param>
        /// <returns></returns>
        public static T Load<T>(Form owner, AnyMethodWithResult<T> method, bool showLoading = true)
        {
            // With showLoading false the method runs on the calling thread and no loading form
            // appears.
            if (!showLoading)
                return RunMethod(method);

            // The work runs on a thread-pool thread while the modal loading form below keeps the
            // caller's message loop running.
            Task<T> t = Task.Run(() =>
            {
                return RunMethod(method);
            });

            // ShowDialog blocks until FormLoading sees the task stopped and closes itself.
            ShowLoading(owner, t);

            // RunMethod catches every exception, so a failed method yields default(T) here instead
            // of an AggregateException.
            return t.Result;
        }

        /// <summary>
        /// 运行线程
        /// </summary>
        /// <param name="owner">父窗体</param>
        /// <param name="method">线程</param>
        /// <param name="showLoading">是否显示Loading界面</param>
        public static void Load(Form owner, AnyMethodWithoutResult method, bool showLoading = true)
        {
            if (!showLoading)
            {
                RunMethod(method);
                return;
            }

            Task t = Task.Run(() =>
            {
                RunMethod(method);
            });

            ShowLoading(owner, t);
        }

        /// <summary>
        /// 显示Loading界面
        /// </summary>
        /// <param name="owner">父窗体</param>
        /// <param name="task">任务</param>
        private static void ShowLoading(Form owner, Task task)
        {
            FormLoading form = new FormLoading(owner, task);
            form.ShowDialog(owner);
        }

        /// <summary>
        /// 运行带返回值的线程处理器
        /// </summary>
        /// <typeparam name="T">任意类型</typeparam>
        /// <param name="method">线程处理器</param>
        /// <returns></returns>
        private static T RunMethod<T>(AnyMethodWithResult<T> method)
        {
            try
            {
                return method();
            }
            catch (Exception ex)
            {
                // Only an exception whose message equals this exact text shows the re-login
                // warning and restarts the app; any other exception is dropped.
                if (ex.Message == "引发类型为“BridaLio.Tools.LoginException”的异常。")
                {
                    MsgBoxHelper.ShowWarning("该账号已在其他客户端登陆，请重新登陆，如并非您本人操作请及时修改密码。");
                    Application.Restart();
                }
            }

            // Reached only after an exception, so callers get null, zero or false for a failed
            // call.
            return default(T);
        }

        /// <summary>
        /// 运行无返回值的线程处理器
        /// </summary>
        /// <param name="method">线程处理器</param>
        private static void RunMethod(AnyMethodWithoutResult method)
        {
            try
            {
                method();
            }
            catch (Exception ex)
            {
                // Same exact-message match and restart as the generic overload; other exceptions
                // are dropped.
                if (ex.Message == "引发类型为“BridaLio.Tools.LoginException”的异常。")
                {
                    MsgBoxHelper.ShowWarning("该账号已在其他客户端登陆，请重新登陆，如并非您本人操作请及时修改密码。");
                    Application.Restart();
                }
            }
        }
    }
}
