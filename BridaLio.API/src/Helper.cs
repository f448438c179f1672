/*
 * Builds, signs and sends one request to a platform endpoint, then parses the JSON reply into
 * Base<T>. An instance pairs a path with a token. Each send method first passes the caller's
 * dictionary through AddToken, which writes access_token and, when signing, a sign over all keys
 * in sorted order. The request then goes out as GET with a query string, POST with a form body, or
 * a multipart upload. Send turns any failure into null and raises LoginException on status 1002.
 */
using BridaLio.Models;
using BridaLio.Tools;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Security.Cryptography;
using System.Text;
using System.Web;

namespace BridaLio.API
{
    /// <summary>
    /// 向平台服务器的一个接口发送请求，并把返回的 JSON 解析为 <see cref="Base{T}"/>；
    /// 服务器不可达或返回的不是 JSON 时为 null
    /// </summary>
    public class Helper<T>
    {
        /// <summary>
        /// 令牌已被同一账号的新登录替换
        /// </summary>
        public const int STATUS_LOGIN_ELSEWHERE = 1002;

        /// <summary>
        /// Because the field is static in a generic class, each closed Helper&lt;T&gt; type has its
        /// own client, shared by all instances of that type.
        /// </summary>
        private static readonly HttpClient _Client = new HttpClient();

        private readonly string _Path;
        private readonly string _Token;

        public Helper(string path, string token)
        {
            _Path = path;
            _Token = token;
        }

        public Base<T> SendGetRequestWithSign(SortedDictionary<string, string> parameters)
        {
            return Send(() => _Client.GetAsync(GetUrl() + "?" + ToQuery(AddToken(parameters, true))).Result);
        }

        public Base<T> SendGetRequestWithoutSign(SortedDictionary<string, string> parameters)
        {
            return Send(() => _Client.GetAsync(GetUrl() + "?" + ToQuery(AddToken(parameters, false))).Result);
        }

        /// <summary>
        /// 带签名的 POST：参数在表单正文里，密码不出现在地址中
        /// </summary>
        public Base<T> SendPostRequestWithSign(SortedDictionary<string, string> parameters)
        {
            return Send(() => _Client.PostAsync(GetUrl(), new FormUrlEncodedContent(AddToken(parameters, true))).Result);
        }

        public Base<T> UploadFile(SortedDictionary<string, string> parameters, Stream stream, string fileName)
        {
            // filename is added before AddToken, so it is signed. A dictionary that already holds
            // filename makes Add throw before any request is sent.
            parameters.Add("filename", fileName);
            var content = new MultipartFormDataContent();
            foreach (var p in AddToken(parameters, true))
            {
                content.Add(new StringContent(p.Value ?? string.Empty, Encoding.UTF8), p.Key);
            }
            content.Add(new StreamContent(stream), "image", fileName);
            return Send(() => _Client.PostAsync(GetUrl(), content).Result);
        }

        /// <summary>
        /// 签名：参数按键排序后以 key=value 用 &amp; 连接，取其 UTF-8 的 MD5（小写十六进制）
        /// </summary>
        public static string Sign(SortedDictionary<string, string> parameters)
        {
            // Values are joined raw, not URL-encoded, and a null value becomes empty. For example,
            // {b:2, a:1} becomes a=1&b=2 before hashing.
            string text = string.Join("&", parameters.Select(p => p.Key + "=" + p.Value));
            using (var md5 = MD5.Create())
            {
                return string.Concat(md5.ComputeHash(Encoding.UTF8.GetBytes(text)).Select(b => b.ToString("x2")));
            }
        }

        private string GetUrl()
        {
            // TrimEnd strips any trailing slashes from HOST, so a path starting with / leaves
            // exactly one slash between them.
            return Constants.HOST.TrimEnd('/') + _Path;
        }

        private SortedDictionary<string, string> AddToken(SortedDictionary<string, string> parameters, bool sign)
        {
            // This mutates and returns the caller's dictionary. access_token is written before the
            // sign, so the token is covered by it.
            if (_Token.IsValid())
            {
                parameters["access_token"] = _Token;
            }
            if (sign)
            {
                // Sign runs before the key is stored, so sign is never part of its own input.
                parameters["sign"] = Sign(parameters);
            }
            return parameters;
        }

        private static string ToQuery(SortedDictionary<string, string> parameters)
        {
            // Keys are inserted as they are; values are URL-encoded, with spaces becoming +.
            return string.Join("&", parameters.Select(p => p.Key + "=" + HttpUtility.UrlEncode(p.Value ?? string.Empty)));
        }

        private static Base<T> Send(Func<HttpResponseMessage> request)
        {
            Base<T> result;
            try
            {
                // The HTTP status code is not checked, and any body is parsed. Any exception here,
                // from .Result or from invalid JSON, returns null.
                string json = request().Content.ReadAsStringAsync().Result;
                result = JsonConvert.DeserializeObject<Base<T>>(json);
            }
            catch (Exception)
            {
                return null;
            }
            // This check sits outside the try so LoginException reaches the caller instead of
            // being turned into null.
            if (result != null && result.status == STATUS_LOGIN_ELSEWHERE)
            {
                throw new LoginException();
            }
            return result;
        }
    }
}
