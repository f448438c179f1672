/*
 * Checks that LoadingHelper.Load runs its delegate on the calling thread when given no owner and
 * false, and otherwise on another thread while a visible FormLoading is shown, closing that form
 * before it returns. Exceptions from the delegate reach the caller with their own type in every
 * mode. A LoginException instead raises a modal FormMsgBox warning, which Ui.Modal answers from a
 * timer before the restart step throws.
 */
using BridaLio.Skins.Forms;
using BridaLio.Skins.Helpers;
using BridaLio.Tools;
using System;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace BridaLio.Tests.Skins
{
    public class LoadingHelperTests
    {
        [Fact]
        public void RunsInlineOrBehindTheLoadingFormAndPassesFailuresOn()
        {
            int caller = Thread.CurrentThread.ManagedThreadId;
            // With a null owner and false, the delegate must report the caller's own thread id,
            // which shows it ran inline.
            Assert.Equal(caller, LoadingHelper.Load(null, () => Thread.CurrentThread.ManagedThreadId, false));

            var owner = Ui.Show(new Panel(), 300, 200);
            bool loadingShown = false;
            // Load returns only after the worker finishes. The 400 ms sleep gives the loading form
            // time to appear before the worker looks for it.
            int worker = LoadingHelper.Load(owner, () =>
            {
                Thread.Sleep(400);
                // This is read on the worker thread, so it records whether the form was visible
                // while the work was still running.
                loadingShown = Application.OpenForms.OfType<FormLoading>().Any(f => f.Visible);
                return Thread.CurrentThread.ManagedThreadId;
            });
            Assert.NotEqual(caller, worker);
            Assert.True(loadingShown);
            // No FormLoading may remain open once Load has returned.
            Assert.Empty(Application.OpenForms.OfType<FormLoading>());

            // The generic overload and the inferred overload with an owner, and the inline path,
            // must each pass the original InvalidOperationException through; a wrapped exception
            // would fail Assert.Throws, which checks the exact type.
            Assert.Throws<InvalidOperationException>(() => LoadingHelper.Load<string>(owner, () => { throw new InvalidOperationException("x"); }));
            Assert.Throws<InvalidOperationException>(() => LoadingHelper.Load(owner, () => { throw new InvalidOperationException("x"); }));
            Assert.Throws<InvalidOperationException>(() => LoadingHelper.Load(null, () => { throw new InvalidOperationException("x"); }, false));
            // A failure must also close the loading form.
            Assert.Empty(Application.OpenForms.OfType<FormLoading>());
            owner.Close();
        }

        /// <summary>
        /// The test domain has no entry assembly, so the restart that follows the warning throws
        /// NotSupportedException instead of starting the test run again.
        /// </summary>
        [Fact]
        public void LoginExceptionWarnsThenRestarts()
        {
            // Guards the premise of the summary: with an entry assembly, the restart could
            // actually relaunch the process.
            Assert.Null(Assembly.GetEntryAssembly());
            FormMsgBox box = null;
            // Ui.Modal starts its timer before Load opens the modal box. The tick finds the single
            // FormMsgBox and clicks its close button, and Load then goes on to the restart that
            // throws.
            var error = Assert.Throws<NotSupportedException>(() => Ui.Modal(() => LoadingHelper.Load<int>(null, () => { throw new LoginException(); }, false), () =>
            {
                box = Application.OpenForms.OfType<FormMsgBox>().Single();
                box.btnClose.PerformClick();
            }));
            // The message must come from the restart step, not from the login failure.
            Assert.Contains("Restart", error.Message);
            Assert.Equal("警告", box.Caption);
            Assert.StartsWith("该账号已在其他客户端登陆", box.Content);
        }
    }
}
