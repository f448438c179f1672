using BridaLio.Ctrls;
using BridaLio.Skins.Controls;
using BridaLio.Skins.Helpers;
using System;
using System.IO.Pipes;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace SkinsExample
{
    /// <summary>
    /// A pipe server and client in one process exchange an int, a double and a string; then a
    /// window shows a ButtonControl with a tip (hover it; click it to close) and a SendSMSVerifyButton
    /// (click it to start its countdown).
    /// </summary>
    internal static class Program
    {
        [STAThread]
        private static void Main()
        {
            string pipeName = "skins-example-" + Guid.NewGuid().ToString("N");
            var server = new NamedPipeServer(pipeName, PipeDirection.InOut);
            var serverSide = Task.Run(() =>
            {
                server.WaitForConnection();
                int number = server.ReadInt();
                double price = server.ReadDouble();
                string text = server.ReadString();
                Console.WriteLine("server got: {0}, {1}, {2}", number, price, text);
                server.WriteString(string.Format("{0} x {1} = {2}", number, price, number * price));
            });

            var client = new NamedPipeClient(".", pipeName, PipeDirection.InOut);
            client.Connect();
            client.WriteInt(3);
            client.WriteDouble(2.5);
            client.WriteString("订单");
            Console.WriteLine("client got: {0}", client.ReadString());
            serverSide.Wait();
            client.Close();
            server.Close();

            var form = new Form { Text = "SkinsExample", Width = 360, Height = 120 };
            var button = new ButtonControl { Text = "确定", Left = 80, Top = 30 };
            button.Click += (s, e) => form.Close();
            TipHelper.ShowTips(button, "点击关闭窗口");
            form.Controls.Add(button);
            var sms = new SendSMSVerifyButton { Text = "发送短信验证码", Left = 170, Top = 30, Width = 130 };
            sms.Click += (s, e) => sms.SendSMSDone();
            form.Controls.Add(sms);
            Application.Run(form);
        }
    }
}
