// Stands in for the platform server, which cannot be had: a small HTTP server on 127.0.0.1 that
// answers every /api/dailian/... call of BridaLio.API from in-memory state seeded at start
// (see Seed.cs), checks signature and token as the platform does, and serves the avatar and
// error images, the updater's folder and the recharge pages.
using System;
using System.Threading;

namespace ApiServer
{
    public class Program
    {
        public static void Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : 18080;
            var server = new StubServer();
            server.Start(port);
            Console.WriteLine("平台服务器替身已启动：http://127.0.0.1:{0}/ （Ctrl+C 停止）", port);
            foreach (var a in StubServer.Accounts)
            {
                Console.WriteLine("账号 {0}（{1}） 登录密码 {2} 支付密码 {3} 余额 {4}", a[0], a[1], a[2], a[3], a[4]);
            }
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
