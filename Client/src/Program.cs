/*
 * Client entry point. After an update check, it logs in with the account and password from the
 * command line plus a MAC address, and stores the user in AccountHelper. It then runs the form
 * named by the third argument, passing an optional fourth argument as the order number. Each
 * failure shows an error box and returns without starting a message loop.
 */
using BridaLio.BLL;
using BridaLio.Skins.Helpers;
using BridaLio.Tools;
using BridaLio.Update;
using Client.Forms;
using Client.Panels;
using System;
using System.Linq;
using System.Net.NetworkInformation;
using System.Windows.Forms;

namespace Client
{
    static class Program
    {
        /// <summary>
        /// Client.exe 账号 密码 窗口 [订单号]
        /// 窗口：recharge、gamefile、settings、template、addmoney、addtime、order、double
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            // When the updater reports an update, Application.Restart relaunches the program, and
            // this run ends before login.
            if (new AutoUpdater().Update())
            {
                Application.Restart();
                return;
            }

            // Only three arguments are required. For example, "Client.exe name pwd recharge" is
            // valid, and forms that take an order number then receive an empty string.
            if (args.Length < 3)
            {
                MsgBoxHelper.ShowError("用法：Client.exe 账号 密码 窗口 [订单号]");
                return;
            }

            var res = AccountBLL.Login(args[0], args[1], GetMacAddr());
            if (res == null || res.status != 0 || res.data == null)
            {
                MsgBoxHelper.ShowError(res == null ? "无法连接服务器。" : res.message);
                return;
            }
            // The user must be stored before a form runs. For example, PanelRecSuccess reads the
            // balance through AccountHelper.
            AccountHelper.User = res.data;

            Form form = CreateForm(args[2], args.Length > 3 ? args[3] : string.Empty);
            if (form == null)
            {
                MsgBoxHelper.ShowError("未知的窗口：" + args[2]);
                return;
            }
            Application.Run(form);
        }

        /// <summary>
        /// Name matching is exact and case-sensitive, and null marks an unknown name. orderNo is
        /// used only by addmoney, addtime, order and double.
        /// </summary>
        public static Form CreateForm(string name, string orderNo)
        {
            switch (name)
            {
                case "recharge": return new FormRecharge();
                case "gamefile": return new FormSetGameFile();
                case "settings": return ShowAsWindow(new PanelSettingsGame());
                case "template": return new FormCreateTemplate();
                case "addmoney": return new FormAddMoney(orderNo);
                case "addtime": return new FormAddTime(orderNo);
                case "order": return new FormOrderDetails(orderNo);
                case "double": return new FormDoublePlay(orderNo);
                default: return null;
            }
        }

        /// <summary>
        /// 设置面板单独成窗：关闭时保存设置
        /// </summary>
        private static Form ShowAsWindow(PanelSettingsGame panel)
        {
            // Gives the settings panel a fixed single border and a caption so it can serve as the
            // application's main window.
            panel.FormBorderStyle = FormBorderStyle.FixedSingle;
            panel.Text = "游戏设置";
            panel.FormClosing += (s, e) =>
            {
                // A valid error text from SaveSettings is shown, but e.Cancel is never set, so the
                // window still closes after the message.
                string error = panel.SaveSettings();
                if (error.IsValid())
                {
                    MsgBoxHelper.ShowError(error, panel);
                }
            };
            return panel;
        }

        private static string GetMacAddr()
        {
            // Takes the first interface in the order the system lists them that is not loopback
            // and has a non-empty hardware address. If there is none, login receives an empty
            // string. PhysicalAddress.ToString gives hex digits with no separators, for example
            // 001A2B3C4D5E.
            var nic = NetworkInterface.GetAllNetworkInterfaces()
                .FirstOrDefault(x => x.NetworkInterfaceType != NetworkInterfaceType.Loopback && x.GetPhysicalAddress().GetAddressBytes().Length > 0);
            return nic == null ? string.Empty : nic.GetPhysicalAddress().ToString();
        }
    }
}
