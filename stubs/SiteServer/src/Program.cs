// Stand-in for the sites that the PDDZhuliItem tool collects items from (not to be had here): it answers
// http://<its address>/<site's host>/<path>, the address that Renrafen.CommonUtil.UrlUtil.SiteUrl makes of a site's URL,
// from the sample items of its data folder (sites): sites/<host>/<path>, or sites/<host>/<path>@<item id> when the query names the
// item (its first number). Pictures that the folder lacks are answered with a blank picture. The item store
// (itemstore.example, ISSDK) keeps the items it is sent (item.upload) and answers item.get from them.
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace SiteServer
{
	public class Program
	{
		const string ItemStoreHost = "itemstore.example";
		readonly string _dataDir;

		public Program(string dataDir)
		{
			_dataDir = dataDir;
		}

		/// <summary>args: [主机:端口，默认 127.0.0.1:8095] [数据目录，默认程序旁的 sites]</summary>
		public static void Main(string[] args)
		{
			string host = args.Length > 0 ? args[0] : "127.0.0.1:8095";
			string dataDir = args.Length > 1 ? args[1] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "sites");
			new Program(dataDir).Serve(StubSupport.HttpServe.Start("SiteServer", host, dataDir));
		}

		public void Serve(HttpListener listener)
		{
			StubSupport.HttpServe.Serve(listener, Handle);
		}

		void Handle(HttpListenerContext context)
		{
			string path = Uri.UnescapeDataString(context.Request.Url.AbsolutePath).TrimStart('/');
			string root = Path.GetFullPath(_dataDir) + Path.DirectorySeparatorChar;
			string file = Path.GetFullPath(Path.Combine(root, path));
			if (!file.StartsWith(root))
			{
				context.Response.StatusCode = 404;
				return;
			}
			if (path.StartsWith(ItemStoreHost + "/"))
			{
				string body;
				using (StreamReader reader = new StreamReader(context.Request.InputStream, Encoding.UTF8))
					body = reader.ReadToEnd();
				Send(context, Encoding.UTF8.GetBytes(ItemStore(JObject.Parse(body))), "application/json");
				return;
			}
			Match id = Regex.Match(Uri.UnescapeDataString(context.Request.Url.Query), "[0-9]+");
			if (id.Success && File.Exists(file + "@" + id.Value))
				file = file + "@" + id.Value;
			else if (Directory.Exists(file))
				file = Path.Combine(file, "index.html");
			if (!File.Exists(file))
			{
				if (!Regex.IsMatch(path, @"\.(jpg|jpeg|png|gif)$", RegexOptions.IgnoreCase))
				{
					context.Response.StatusCode = 404;
					return;
				}
				file = Path.Combine(_dataDir, "blank.png");
			}
			string type = Regex.IsMatch(file, @"\.(jpg|jpeg|png|gif)$", RegexOptions.IgnoreCase) ? "image/png"
				: file.Contains(".htm") ? "text/html; charset=utf-8" : "application/json; charset=utf-8";
			Send(context, File.ReadAllBytes(file), type);
		}

		/// <summary>ISSDK 的接口：请求体 {AppKey, Time, Data(Base64 的请求), Sign, Method}，回复 {Success, Result(Base64)}</summary>
		string ItemStore(JObject call)
		{
			JObject request = JObject.Parse(Encoding.UTF8.GetString(Convert.FromBase64String((string)call["Data"])));
			string dir = Path.Combine(_dataDir, ItemStoreHost);
			string file = Path.Combine(dir, (string)request["SysId"] + "_" + Path.GetFileName((string)request["ItemKey"]) + ".json");
			string result;
			switch ((string)call["Method"])
			{
				case "item.get":
					if (!File.Exists(file))
						return JsonConvert.SerializeObject(new { Success = false, ErrorCode = "404", ErrorMessage = "商品不存在" });
					result = File.ReadAllText(file, Encoding.UTF8);
					break;
				case "item.upload":
					request["CreateTime"] = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
					Directory.CreateDirectory(dir);
					File.WriteAllText(file, request.ToString(), Encoding.UTF8);
					result = "{}";
					break;
				default:
					return JsonConvert.SerializeObject(new { Success = false, ErrorCode = "400", ErrorMessage = "不支持的方法" });
			}
			return JsonConvert.SerializeObject(new { Success = true, Result = Convert.ToBase64String(Encoding.UTF8.GetBytes(result)) });
		}

		static void Send(HttpListenerContext context, byte[] data, string type)
		{
			context.Response.ContentType = type;
			context.Response.ContentLength64 = data.Length;
			context.Response.OutputStream.Write(data, 0, data.Length);
		}
	}
}
