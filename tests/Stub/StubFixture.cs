using ApiServer;
using BridaLio.BLL;
using BridaLio.Models;
using BridaLio.Tools;
using Newtonsoft.Json.Linq;
using System;
using System.Linq;
using System.Net;
using System.Text;
using Xunit;

namespace BridaLio.Tests.Stub
{
    /// <summary>
    /// Starts stubs/ApiServer on the port of the tests' Host for the classes of the "stub" collection.
    /// </summary>
    public sealed class StubFixture : IDisposable
    {
        private readonly StubServer _Server = new StubServer();

        public StubFixture()
        {
            _Server.Start(new Uri(Constants.HOST).Port);
        }

        public void Dispose()
        {
            _Server.Stop();
        }

        /// <summary>
        /// Signs a seeded account in and makes it AccountHelper.User.
        /// </summary>
        public static ResLogin SignIn(string account)
        {
            var res = AccountBLL.Login(account, StubServer.Accounts.First(a => a[0] == account)[2], "00-11-22-33-44-55");
            Assert.Equal(0, res.status);
            return AccountHelper.User = res.data;
        }

        public static string PayPassword(string account)
        {
            return StubServer.Accounts.First(a => a[0] == account)[3];
        }

        /// <summary>
        /// Calls a stub-only path under /stub/test/ and returns its data.
        /// </summary>
        public static JToken Test(string name, string query)
        {
            var json = JObject.Parse(new WebClient { Encoding = Encoding.UTF8 }.DownloadString(Constants.HOST + "stub/test/" + name + "?" + query));
            Assert.Equal(0, (int)json["status"]);
            return json["data"];
        }
    }

    [CollectionDefinition("stub")]
    public class StubCollection : ICollectionFixture<StubFixture>
    {
    }
}
