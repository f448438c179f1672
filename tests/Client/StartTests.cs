/*
 * Runs the client's entry point with an account, a password and a window name, as a launch would.
 * It declines any update offer and closes the window that opens. The message boxes raised are
 * returned, along with that window. It then opens each window name through the entry class's
 * CreateForm and checks the type created.
 */
using BridaLio.BLL;
using BridaLio.Tests.Skins;
using BridaLio.Update;
using Client.Forms;
using Client.Panels;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace BridaLio.Tests.Client
{
    [Collection("stub")]
    public class StartTests
    {
        /// <summary>
        /// The entry point of the assembly that holds the client forms.
        /// </summary>
        private static readonly MethodInfo _Main = typeof(FormAddTime).Assembly.EntryPoint;

        /// <summary>
        /// Runs Client.exe's start with args; an update offer (the stub lists files the tests' Update.xml
        /// lacks) is declined, and the window it opens is closed. Gives the message boxes' texts and that window.
        /// </summary>
        private static List<string> Start(out Form opened, params string[] args)
        {
            Form window = null;
            // Forms open before the start are skipped, so only a window opened by this run is
            // taken.
            var before = Application.OpenForms.Cast<Form>().ToList();
            var said = Dialogs.Answer(() => _Main.Invoke(null, new object[] { args }), f =>
            {
                // An update offer is declined through its Cancel button.
                if (f is FormConfirm)
                {
                    Ui.Field<Button>(f, "btnCancel").PerformClick();
                }
                else if (window == null && !(f is BridaLio.Skins.Forms.FormLoading) && !before.Contains(f))
                {
                    window = f;
                    f.Close();
                }
            });
            opened = window;
            return said;
        }

        [Fact]
        public void SignsInAndOpensTheNamedWindowOrShowsWhyNot()
        {
            Form opened;
            Assert.Empty(Start(out opened, "wangwu", "123456", "template"));
            Assert.IsType<FormCreateTemplate>(opened);
            Assert.Equal("wangwu", AccountBLL.Query().account_name);

            // A wrong password gives one box and opens no window. An unknown window name does the
            // same, with the name in its text.
            Assert.Equal(new[] { "账号或密码错误" }, Start(out opened, "lisi", "654321", "template"));
            Assert.Null(opened);
            Assert.Equal(new[] { "未知的窗口：main" }, Start(out opened, "lisi", "123456", "main"));
            Assert.Null(opened);

            var create = _Main.DeclaringType.GetMethod("CreateForm");
            var windows = new Dictionary<string, Type>
            {
                { "recharge", typeof(FormRecharge) }, { "gamefile", typeof(FormSetGameFile) }, { "settings", typeof(PanelSettingsGame) },
                { "template", typeof(FormCreateTemplate) }, { "addmoney", typeof(FormAddMoney) }, { "addtime", typeof(FormAddTime) },
                { "order", typeof(FormOrderDetails) }, { "double", typeof(FormDoublePlay) },
            };
            foreach (var w in windows)
            {
                // Each created form is disposed when the check is done.
                using (var form = (Form)create.Invoke(null, new object[] { w.Key, "DL10001" }))
                {
                    Assert.IsType(w.Value, form);
                }
            }
        }
    }
}
