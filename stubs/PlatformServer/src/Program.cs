// Stand-in for the marketplace platforms (outside servers that can't be had): the Pinduoduo open platform (gateway
// /api/router, OAuth authorize page and token, merchant back end calls with a cookie, time server), the Taobao TOP methods
// that the vendor's relay hands on, 1688, Weidian and SSFX. It answers only what the program's code calls, in the wire
// format its clients read, from the JSON files of its data folder (accounts, apps, categories, templates) and from what
// it is sent (tokens, goods, pictures, CPS units), which it keeps there.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Net;
using System.Text;
using Newtonsoft.Json.Linq;

namespace PlatformServer
{
	public partial class Program
	{
		const string TimeFormat = "yyyy-MM-dd HH:mm:ss";

		readonly string _dataDir;
		readonly object _lock = new object();
		readonly Random _random = new Random();
		/// <summary>本服务的地址（上传文件的地址以此开头）</summary>
		string _root;

		public Program(string dataDir)
		{
			_dataDir = dataDir;
		}

		/// <summary>args: [主机:端口，默认 127.0.0.1:8068] [数据目录，默认程序旁的 platform]</summary>
		public static void Main(string[] args)
		{
			string host = args.Length > 0 ? args[0] : "127.0.0.1:8068";
			string dataDir = args.Length > 1 ? args[1] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "platform");
			new Program(dataDir).Serve(StubSupport.HttpServe.Start("PlatformServer", host, dataDir));
		}

		public void Serve(HttpListener listener)
		{
			StubSupport.HttpServe.Serve(listener, Handle);
		}

		/// <summary>一次请求：路径、查询串、表单（urlencoded、JSON 或分段）、上传的文件和 cookie</summary>
		public class Call
		{
			public string Path;
			public string HttpMethod;
			public NameValueCollection Form = new NameValueCollection();
			public Dictionary<string, byte[]> Files = new Dictionary<string, byte[]>();
			public string Cookie;
			public string SetCookie;
			public string Body;
			public Uri Url;
		}

		void Handle(HttpListenerContext context)
		{
			Call call = new Call { Path = context.Request.Url.AbsolutePath, HttpMethod = context.Request.HttpMethod, Url = context.Request.Url };
			call.Cookie = context.Request.Headers["Cookie"] ?? "";
			_root = context.Request.Url.GetLeftPart(UriPartial.Authority) + "/";
			if (call.Path.StartsWith("/files/") && call.HttpMethod == "GET")
			{
				SendFile(context, call.Path);
				return;
			}
			byte[] raw;
			using (MemoryStream ms = new MemoryStream())
			{
				context.Request.InputStream.CopyTo(ms);
				raw = ms.ToArray();
			}
			ParseForm(context.Request.Url.Query.TrimStart('?'), call.Form);
			string contentType = context.Request.ContentType ?? "";
			if (contentType.StartsWith("multipart/form-data"))
				ParseMultipart(raw, contentType.Substring(contentType.IndexOf("boundary=") + 9).Trim('"'), call);
			else
			{
				call.Body = Encoding.UTF8.GetString(raw);
				ParseForm(call.Body, call.Form);
			}

			string type = "application/json; charset=utf-8";
			string reply;
			int status = 200;
			string location = null;
			lock (_lock)
			{
				if (call.Path.EndsWith("authorize") || call.Path.EndsWith("open.html") || call.Path == "/callback")
				{
					type = "text/html; charset=utf-8";
					reply = AuthorizePage(call, out location);
				}
				else if (call.Path == "/" && call.HttpMethod == "GET")
				{
					// 对时服务器：当前时间
					type = "text/plain; charset=utf-8";
					reply = DateTime.Now.ToString(TimeFormat);
				}
				else
					reply = Answer(call);
			}
			if (reply == null)
			{
				status = 404;
				reply = new JObject { ["error_response"] = new JObject { ["error_code"] = 404, ["error_msg"] = "没有该接口：" + call.Path } }.ToString();
			}
			if (location != null)
			{
				context.Response.StatusCode = 302;
				context.Response.RedirectLocation = location;
			}
			else
				context.Response.StatusCode = status;
			if (call.SetCookie != null)
				context.Response.AddHeader("Set-Cookie", call.SetCookie);
			byte[] bytes = Encoding.UTF8.GetBytes(reply);
			context.Response.ContentType = type;
			context.Response.OutputStream.Write(bytes, 0, bytes.Length);
		}

		/// <summary>按路径分给各平台</summary>
		string Answer(Call call)
		{
			if (call.Path.StartsWith("/api/router"))
				return PddGateway(call.Form);
			if (call.Path == "/oauth/token")
				return OAuthToken(call.Form);
			if (call.Path == "/router/rest")
				return Taobao(call.Form);
			if (call.Path.StartsWith("/openapi"))
				return Alibaba(call);
			if (call.Path.StartsWith("/vdian"))
				return Vdian(call);
			if (call.Path == "/fx")
				return Ssfx(call.Form);
			return PddBackEnd(call);
		}

		/// <summary>上传过的图片和视频</summary>
		void SendFile(HttpListenerContext context, string path)
		{
			string root = Path.GetFullPath(Path.Combine(_dataDir, "files")) + Path.DirectorySeparatorChar;
			string file = Path.GetFullPath(Path.Combine(root, Uri.UnescapeDataString(path.Substring(7))));
			if (!file.StartsWith(root) || !File.Exists(file))
			{
				context.Response.StatusCode = 404;
				return;
			}
			byte[] data = File.ReadAllBytes(file);
			context.Response.ContentLength64 = data.Length;
			context.Response.OutputStream.Write(data, 0, data.Length);
		}

		/// <summary>表单：urlencoded，或 JSON 对象（各键的值取其文本）</summary>
		static void ParseForm(string body, NameValueCollection form)
		{
			if (string.IsNullOrEmpty(body))
				return;
			if (body.TrimStart().StartsWith("{"))
			{
				foreach (KeyValuePair<string, JToken> kv in JObject.Parse(body))
					form[kv.Key] = kv.Value.Type == JTokenType.String ? (string)kv.Value : kv.Value.ToString(Newtonsoft.Json.Formatting.None);
				return;
			}
			foreach (string pair in body.Split(new[] { '&' }, StringSplitOptions.RemoveEmptyEntries))
			{
				string[] kv = pair.Split(new[] { '=' }, 2);
				form[Unescape(kv[0])] = kv.Length > 1 ? Unescape(kv[1]) : "";
			}
		}

		static string Unescape(string s)
		{
			return Uri.UnescapeDataString(s.Replace('+', ' '));
		}

		/// <summary>分段表单：文本字段进表单，带文件名的字段进文件</summary>
		static void ParseMultipart(byte[] raw, string boundary, Call call)
		{
			Encoding latin = Encoding.GetEncoding("iso-8859-1");
			string text = latin.GetString(raw);
			foreach (string part in text.Split(new[] { "--" + boundary }, StringSplitOptions.RemoveEmptyEntries))
			{
				int headEnd = part.IndexOf("\r\n\r\n");
				int nameAt = part.IndexOf("name=\"");
				if (headEnd < 0 || nameAt < 0 || nameAt > headEnd)
					continue;
				string head = part.Substring(0, headEnd);
				string name = head.Substring(nameAt + 6, head.IndexOf('"', nameAt + 6) - nameAt - 6);
				string value = part.Substring(headEnd + 4);
				if (value.EndsWith("\r\n"))
					value = value.Substring(0, value.Length - 2);
				byte[] bytes = latin.GetBytes(value);
				if (head.Contains("filename="))
					call.Files[name] = bytes;
				else
					call.Form[name] = Encoding.UTF8.GetString(bytes);
			}
		}

		JArray Load(string name)
		{
			string file = Path.Combine(_dataDir, name);
			return File.Exists(file) ? JArray.Parse(File.ReadAllText(file)) : new JArray();
		}

		void Save(string name, JArray list)
		{
			File.WriteAllText(Path.Combine(_dataDir, name), list.ToString());
		}

		static JObject Find(JArray list, string key, string value)
		{
			if (string.IsNullOrEmpty(value))
				return null;
			foreach (JObject item in list)
				if ((string)item[key] == value)
					return item;
			return null;
		}

		/// <summary>下一个编号：列表中该字段的最大值加一，不小于 start</summary>
		static long NextId(JArray list, string key, long start)
		{
			long next = start;
			foreach (JObject item in list)
				next = Math.Max(next, (long)item[key] + 1);
			return next;
		}

		string NewKey()
		{
			byte[] bytes = new byte[16];
			_random.NextBytes(bytes);
			return BitConverter.ToString(bytes).Replace("-", "").ToLower();
		}

		static long UnixNow()
		{
			return (long)(DateTime.UtcNow - new DateTime(1970, 1, 1)).TotalSeconds;
		}

		static string Html(string s)
		{
			return WebUtility.HtmlEncode(s ?? "");
		}
	}
}
