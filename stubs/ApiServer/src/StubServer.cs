using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;

namespace ApiServer
{
    /// <summary>
    /// 平台服务器的替身：监听、解析请求、校验签名与令牌，再交给 Map 注册的接口处理
    /// </summary>
    public partial class StubServer
    {
        private const string API = "/api/dailian";

        /// <summary>
        /// 数据里的地址以它开头，应答时换成请求的 Host，任何端口都可用
        /// </summary>
        private const string HOST = "~HOST~";

        private static readonly Encoding _Latin1 = Encoding.GetEncoding(28591);

        private readonly HttpListener _Listener = new HttpListener();
        private readonly Dictionary<string, Func<Req, object>> _Api = new Dictionary<string, Func<Req, object>>();
        private readonly HashSet<string> _Public = new HashSet<string>();
        private readonly Dictionary<string, byte[]> _Files = new Dictionary<string, byte[]>();
        private readonly HashSet<string> _Replaced = new HashSet<string>();
        private readonly List<Account> _Accounts = new List<Account>();
        private int _NextId = 1;
        private DateTime? _Clock;

        public StubServer()
        {
            MapAccount();
            MapOrder();
            MapDouble();
            MapPeople();
            MapMoney();
            MakeFiles();
            Seed();
        }

        public void Start(int port)
        {
            _Listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            _Listener.Start();
            new Thread(Loop) { IsBackground = true }.Start();
        }

        public void Stop()
        {
            _Listener.Close();
        }

        private void Loop()
        {
            while (_Listener.IsListening)
            {
                HttpListenerContext ctx;
                try { ctx = _Listener.GetContext(); } catch { return; }
                try { Answer(ctx); }
                catch (Exception e) { Console.Error.WriteLine(e); }
                finally { try { ctx.Response.Close(); } catch { } }
            }
        }

        private void Answer(HttpListenerContext ctx)
        {
            string path = ctx.Request.Url.AbsolutePath, type = "application/json; charset=utf-8";
            byte[] body;
            lock (this)
            {
                if (_Files.TryGetValue(path, out body))
                {
                    type = path.EndsWith(".png") ? "image/png" : path.EndsWith(".html") || path.StartsWith("/finance") || path.StartsWith("/help") ? "text/html; charset=utf-8" : path.EndsWith(".xml") ? "text/xml; charset=utf-8" : "application/octet-stream";
                }
                else
                {
                    if (!_Api.ContainsKey(path)) ctx.Response.StatusCode = 404;
                    var r = Read(ctx.Request);
                    body = Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(Call(path, r)).Replace(HOST, "http://" + ctx.Request.Headers["Host"]));
                }
            }
            ctx.Response.ContentType = type;
            ctx.Response.ContentLength64 = body.Length;
            ctx.Response.OutputStream.Write(body, 0, body.Length);
        }

        private Dictionary<string, object> Call(string path, Req r)
        {
            var res = new Dictionary<string, object> { { "status", 0 }, { "message", "操作成功" }, { "data", null }, { "change", null } };
            try
            {
                Func<Req, object> api;
                if (!_Api.TryGetValue(path, out api)) throw new Fail("接口不存在：" + path, 404);
                if (path.StartsWith(API) && path != API + "/pc/upgrade_url" && r["sign"] != Sign(r.P)) throw new Fail("签名错误，请求无效", 1003);
                string token = r["access_token"];
                if (_Replaced.Contains(token)) throw new Fail("您的账号已在别处登录，请重新登录", 1002);
                if (token != "") r.Me = _Accounts.FirstOrDefault(a => a.Token == token) ?? throw new Fail("登录已失效，请重新登录", 1001);
                else if (!_Public.Contains(path)) throw new Fail("请先登录", 1001);
                res["data"] = api(r);
                res["change"] = r.Change;
            }
            catch (Exception e)
            {
                res["status"] = (e as Fail)?.Status ?? 500;
                res["message"] = e is Fail ? e.Message : "服务器内部错误：" + e.Message;
            }
            return res;
        }

        /// <summary>
        /// 签名：除 sign 外的全部参数按键排序，以 key=value 用 &amp; 连接，取 UTF-8 的 MD5（小写十六进制）
        /// </summary>
        private static string Sign(Dictionary<string, string> parameters)
        {
            var sorted = new SortedDictionary<string, string>(parameters.Where(p => p.Key != "sign").ToDictionary(p => p.Key, p => p.Value));
            using (var md5 = MD5.Create())
            {
                byte[] hash = md5.ComputeHash(Encoding.UTF8.GetBytes(string.Join("&", sorted.Select(p => p.Key + "=" + p.Value))));
                return string.Concat(hash.Select(b => b.ToString("x2")));
            }
        }

        /// <summary>
        /// 读出查询串、urlencoded 与 multipart 表单的字段，以及上传的文件
        /// </summary>
        private static Req Read(HttpListenerRequest request)
        {
            var r = new Req { Ip = request.RemoteEndPoint.Address.ToString() };
            string form = (request.ContentType ?? "").StartsWith("application/x-www-form-urlencoded") ? new StreamReader(request.InputStream).ReadToEnd() : "";
            foreach (var pair in (request.Url.Query.TrimStart('?') + "&" + form).Split(new[] { '&' }, StringSplitOptions.RemoveEmptyEntries))
            {
                int i = pair.IndexOf('=');
                r.P[WebUtility.UrlDecode(i < 0 ? pair : pair.Substring(0, i))] = i < 0 ? "" : WebUtility.UrlDecode(pair.Substring(i + 1));
            }
            var boundary = Regex.Match(request.ContentType ?? "", "boundary=\"?([^\";]+)");
            if (!boundary.Success) return r;
            var ms = new MemoryStream();
            request.InputStream.CopyTo(ms);
            foreach (string part in _Latin1.GetString(ms.ToArray()).Split(new[] { "--" + boundary.Groups[1].Value }, StringSplitOptions.None))
            {
                int i = part.IndexOf("\r\n\r\n");
                if (i < 0) continue;
                string head = part.Substring(0, i), text = part.Substring(i + 4);
                byte[] data = _Latin1.GetBytes(text.EndsWith("\r\n") ? text.Substring(0, text.Length - 2) : text);
                if (Regex.IsMatch(head, "; *filename=")) r.File = data;
                else r.P[Regex.Match(head, "\\bname=\"?([^\";\r\n]+)").Groups[1].Value] = Encoding.UTF8.GetString(data);
            }
            return r;
        }

        private void Map(string path, Func<Req, object> api, bool isPublic = false)
        {
            _Api[API + path] = api;
            if (isPublic) _Public.Add(API + path);
        }

        private string Now()
        {
            // 种子数据按分钟递增，使消息有先后
            if (_Clock.HasValue) _Clock = _Clock.Value.AddMinutes(1);
            return (_Clock ?? DateTime.Now).ToString("yyyy-MM-dd HH:mm:ss");
        }

        /// <summary>
        /// 保存上传的文件，返回它的地址
        /// </summary>
        private string Save(Req r, string folder)
        {
            Check(r.File != null && r.File.Length > 0, "请选择要上传的图片");
            string path = "/files/" + folder + "/" + _NextId++ + Path.GetExtension(r["filename"]);
            _Files[path] = r.File;
            return HOST + path;
        }

        private static void Check(bool condition, string message)
        {
            if (!condition) throw new Fail(message);
        }

        /// <summary>
        /// 分页：page 从 1 开始，pagesize 未给时为 size
        /// </summary>
        private static object Page<T>(IEnumerable<T> items, Req r, int size = 10)
        {
            var all = items.ToList();
            int page = Math.Max(1, r.Int("page")), n = r.Int("pagesize") > 0 ? r.Int("pagesize") : size;
            var lists = all.Skip((page - 1) * n).Take(n).ToList();
            return new { total = all.Count, current_num = lists.Count, lists };
        }

        /// <summary>
        /// 按 created_at 过滤起止日期（含当天）
        /// </summary>
        private static bool InDays(Rec x, Req r, string from, string to)
        {
            string day = x.S("created_at");
            return (r[from] == "" || string.CompareOrdinal(day, r[from]) >= 0) && (r[to] == "" || string.CompareOrdinal(day.Substring(0, 10), r[to]) <= 0);
        }

        private void MakeFiles()
        {
            for (int i = 0; i < Accounts.Length; i++)
            {
                _Files["/static/avatar" + (i + 1) + ".png"] = Png(Color.FromArgb(60 + 70 * i, 132, 255 - 60 * i), Accounts[i][0].Substring(0, 1).ToUpper());
            }
            _Files["/static/error.png"] = Png(Color.FromArgb(171, 171, 171), "!");
            _Files["/finance/charge"] = Html("在线充值", "请使用支付宝或微信扫码支付，支付完成后回到客户端点击“我已完成支付”。");
            _Files["/help/show/73"] = Html("充值帮助", "1. 在客户端填写充值金额并生成充值单；2. 按充值单号完成支付；3. 回到客户端查询充值结果。如未到账请联系客服。");
            var files = new Dictionary<string, byte[]>
            {
                { "readme.txt", Encoding.UTF8.GetBytes("更新说明：修正订单消息分页。\r\n") },
                { "data/notice.txt", Encoding.UTF8.GetBytes("公告：平台维护时间为每周二凌晨。\r\n") },
            };
            var xml = new StringBuilder("<?xml version=\"1.0\" encoding=\"utf-8\"?>\r\n<UpdateFiles>\r\n");
            foreach (var f in files)
            {
                _Files["/update/" + f.Key] = f.Value;
                xml.AppendFormat("  <File>\r\n    <name>{0}</name>\r\n    <version>1.0.1</version>\r\n    <uri>{0}</uri>\r\n    <size>{1}</size>\r\n    <lastupdatetime>2024-05-01 10:00:00</lastupdatetime>\r\n  </File>\r\n", f.Key, f.Value.Length);
            }
            _Files["/update/Update.xml"] = Encoding.UTF8.GetBytes(xml.Append("</UpdateFiles>\r\n").ToString());
        }

        private static byte[] Png(Color color, string letter)
        {
            using (var bmp = new Bitmap(64, 64))
            using (var g = Graphics.FromImage(bmp))
            using (var font = new Font(FontFamily.GenericSansSerif, 24))
            using (var ms = new MemoryStream())
            {
                g.Clear(color);
                g.DrawString(letter, font, Brushes.White, 12, 12);
                bmp.Save(ms, ImageFormat.Png);
                return ms.ToArray();
            }
        }

        private static byte[] Html(string title, string text)
        {
            return Encoding.UTF8.GetBytes("<!DOCTYPE html><html><head><meta charset=\"utf-8\"><title>" + title + "</title></head><body><h1>" + title + "</h1><p>" + text + "</p></body></html>");
        }
    }

    /// <summary>
    /// 一次请求：参数、上传的文件、调用者
    /// </summary>
    internal class Req
    {
        public readonly Dictionary<string, string> P = new Dictionary<string, string>();
        public byte[] File;
        public string Ip;
        public Account Me;
        public string Change;

        public string this[string key]
        {
            get { string v; return P.TryGetValue(key, out v) && v != null ? v.Trim() : ""; }
        }

        public string Need(string key, string label)
        {
            if (this[key] == "") throw new Fail(label + "不能为空");
            return this[key];
        }

        public decimal Dec(string key)
        {
            decimal v;
            return decimal.TryParse(this[key], out v) ? v : 0;
        }

        public int Int(string key)
        {
            return (int)Dec(key);
        }
    }

    /// <summary>
    /// 一条记录，按键名序列化为 JSON 对象
    /// </summary>
    internal class Rec : Dictionary<string, object>
    {
        public string S(string key)
        {
            object v;
            return TryGetValue(key, out v) && v != null ? v.ToString() : "";
        }

        public decimal D(string key)
        {
            decimal v;
            return decimal.TryParse(S(key), out v) ? v : 0;
        }

        public int I(string key)
        {
            return (int)D(key);
        }

        public Rec Pick(params string[] keys)
        {
            var r = new Rec();
            foreach (var k in keys) r[k] = ContainsKey(k) ? this[k] : null;
            return r;
        }
    }

    internal class Account
    {
        public int Id;
        public string Name, Nick, Pwd, PayPwd, Mobile, Avatar, Token, ClientId, Qq = "", Area = "", Signature = "", TrueName = "", ChidNo = "";
        public int TrueStatus;
        public decimal Money, Lock;
    }

    /// <summary>
    /// 以非 0 状态和可读的消息应答
    /// </summary>
    internal class Fail : Exception
    {
        public readonly int Status;

        public Fail(string message, int status = 1) : base(message)
        {
            Status = status;
        }
    }
}
