// Stand-in for the vendor's servers (not to be had): sign-in, the tool catalogue and upgrade files, messages, error logs,
// usage analytics, the base data, the PDD shops' token escrow, the Weidian shops' codes exchanged for their tokens, the tool's blacklist check (blacklist.json) and the relay to
// Taobao's open platform (the server time itself, every other method handed on to the platforms' stand-in), answered from
// the JSON files of its data folder and from what it is sent. It is a sign-in stand-in, not a licence server: every order, expiry or licence
// question is answered unpaid/expired.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace VendorServer
{
	public class Program
	{
		/// <summary>服务端错误的前缀（客户端 Constant.SERVER_ERRORMESSAGE_PRFIX）</summary>
		const string ErrorPrefix = "ERROR:";
		const string TimeFormat = "yyyy-MM-dd HH:mm:ss";

		readonly string _dataDir;
		readonly Dictionary<string, string> _sessions = new Dictionary<string, string>();
		readonly object _lock = new object();

		public Program(string dataDir)
		{
			_dataDir = dataDir;
		}

		/// <summary>args: [主机:端口，默认 127.0.0.1:8090] [数据目录，默认程序旁的 data]</summary>
		public static void Main(string[] args)
		{
			string host = args.Length > 0 ? args[0] : "127.0.0.1:8090";
			string dataDir = args.Length > 1 ? args[1] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data");
			new Program(dataDir).Serve(StubSupport.HttpServe.Start("VendorServer", host, dataDir));
		}

		public void Serve(HttpListener listener)
		{
			StubSupport.HttpServe.Serve(listener, Handle);
		}

		void Handle(HttpListenerContext context)
		{
			string path = context.Request.Url.AbsolutePath;
			if (path == "/" && context.Request.Url.Query.Contains("appKey="))
			{
				string kept;
				lock (_lock)
					kept = KeepPddToken(context.Request.Url.Query);
				byte[] answer = Encoding.UTF8.GetBytes(kept);
				context.Response.OutputStream.Write(answer, 0, answer.Length);
				return;
			}
			if (context.Request.HttpMethod == "GET" && !path.EndsWith(".ashx"))
			{
				SendFile(context, path);
				return;
			}
			string body;
			using (StreamReader reader = new StreamReader(context.Request.InputStream, Encoding.UTF8))
				body = reader.ReadToEnd();
			NameValueCollection form = ParseForm(body);
			form.Add(context.Request.QueryString);
			string method = path.Substring(path.LastIndexOf('/') + 1);
			string reply;
			lock (_lock)
				reply = Answer(method, form);
			// 推送消息接口的客户端按 gb2312 读取
			Encoding encoding = method == "GetMsgLogistics" ? Encoding.GetEncoding("gb2312") : Encoding.UTF8;
			byte[] bytes = encoding.GetBytes(reply);
			context.Response.ContentType = "application/json; charset=" + encoding.WebName;
			context.Response.OutputStream.Write(bytes, 0, bytes.Length);
		}

		/// <summary>表单：urlencoded，或 BaseRequestForNewSop 所发的分段格式</summary>
		static NameValueCollection ParseForm(string body)
		{
			NameValueCollection form = new NameValueCollection();
			if (!body.StartsWith("--"))
			{
				foreach (string pair in body.Split(new[] { '&' }, StringSplitOptions.RemoveEmptyEntries))
				{
					string[] kv = pair.Split(new[] { '=' }, 2);
					form.Add(Uri.UnescapeDataString(kv[0].Replace('+', ' ')), kv.Length > 1 ? Uri.UnescapeDataString(kv[1].Replace('+', ' ')) : "");
				}
				return form;
			}
			string boundary = body.Substring(0, body.IndexOf("\r\n"));
			foreach (string part in body.Split(new[] { boundary }, StringSplitOptions.RemoveEmptyEntries))
			{
				int nameAt = part.IndexOf("name=\"");
				int valueAt = part.IndexOf("\r\n\r\n");
				if (nameAt < 0 || valueAt < 0)
					continue;
				nameAt += 6;
				string value = part.Substring(valueAt + 4);
				form[part.Substring(nameAt, part.IndexOf('"', nameAt) - nameAt)] = value.EndsWith("\r\n") ? value.Substring(0, value.Length - 2) : value;
			}
			return form;
		}

		public string Answer(string method, NameValueCollection form)
		{
			string user;
			switch (method)
			{
				case "AgentLogin":
					JObject account = FindAccount(FromBase64(form["userName"]), Md5(FromBase64(form["pwd"])));
					if (account == null)
						return ErrorPrefix + "用户名或密码错误";
					return LoginReply(account).ToString();
				case "Login":
					account = FindAccount(form["userName"], form["pwd"]);
					if (account == null)
						return Error(1, "用户名或密码错误");
					return LoginReply(account).ToString();
				case "LoginSafe":
					if (!_sessions.TryGetValue(form["sequence"] ?? "", out user) || user != form["userName"])
						return Error(1, "登录已失效，请重新登录");
					return LoginReply(FindAccount(user, null)).ToString();
				case "OnlineConfirm":
					return _sessions.ContainsKey(form["sequence"] ?? "") ? Ok() : Error("1", "登录已失效，请重新登录");
				case "GetUserService":
					// 订购信息：一律未订购/已过期
					JObject service = JObject.Parse(Error("1006", "未订购该服务或订购的服务已过期"));
					service["ExpiryDate"] = DateTime.Today.AddDays(-1).ToString(TimeFormat);
					service["LimitsName"] = "未订购";
					return service.ToString();
				case "InWhiteList":
					// 白名单：一律不在
					return new JObject { ["InWhiteList"] = false }.ToString();
				case "GetUserMsgsNew":
					if (!_sessions.TryGetValue(form["sequence"] ?? "", out user))
						return Error("1", "登录已失效，请重新登录");
					JArray msgs = new JArray();
					DateTime lastTime = ParseTime(form["lastTime"]);
					foreach (JObject msg in Messages())
					{
						string receiver = (string)msg["Receiver"] ?? "";
						if (ParseTime((string)msg["CrtDate"]) > lastTime && (receiver == "" || receiver == user))
							msgs.Add(msg);
					}
					return new JObject { ["MsgList"] = msgs, ["LastUpdateTime"] = DateTime.Now.ToString(TimeFormat) }.ToString();
				case "GetMsgLogistics":
					// 推送消息：发给所有人的消息
					JArray pushed = new JArray();
					foreach (JObject msg in Messages())
						if (string.IsNullOrEmpty((string)msg["Receiver"]) && ParseTime((string)msg["CrtDate"]) > ParseTime(form["lastDate"]))
							pushed.Add(msg);
					return new JObject { ["MsgList"] = pushed, ["LastUpdateTime"] = DateTime.Now.ToString(TimeFormat) }.ToString();
				case "GetToolProduct":
					return ToolProduct(ParseTime(form["lastTime"])).ToString();
				case "GetUpradeFileList":
					return UpgradeFiles(form["productCode"], form["curVer"]);
				case "UpdateProductUseCount":
					JArray counts = Load("usecounts.json");
					counts.Add(new JObject { ["ProductCode"] = form["productCode"], ["Time"] = DateTime.Now.ToString(TimeFormat) });
					Save("usecounts.json", counts);
					int useCount = 0;
					foreach (JObject c in counts)
						if ((string)c["ProductCode"] == form["productCode"])
							useCount++;
					return new JObject { ["UseCount"] = useCount }.ToString();
				case "UserSortRelGetList":
					if (!_sessions.TryGetValue(form["sequence"] ?? "", out user))
						return Error("1", "登录已失效，请重新登录");
					JArray rels = new JArray();
					foreach (JObject rel in Load("usersortrels.json"))
						if ((string)rel["UserName"] == user && ParseTime((string)rel["Modifytime"]) > ParseTime(form["startTime"]))
							rels.Add(rel);
					return new JObject { ["UserSortRelList"] = rels, ["LastUpdateTime"] = DateTime.Now.ToString(TimeFormat) }.ToString();
				case "UserSortRelUpload":
					if (!_sessions.TryGetValue(form["sequence"] ?? "", out user))
						return Error("1", "登录已失效，请重新登录");
					JArray all = Load("usersortrels.json");
					all.Add(new JObject { ["Id"] = all.Count + 1, ["UserName"] = user, ["Sortid1"] = form["sortId1"], ["Sortid2"] = form["sortId2"], ["Del"] = 0, ["Modifytime"] = DateTime.Now.ToString(TimeFormat) });
					Save("usersortrels.json", all);
					return Ok();
				case "AddUserErrorLog":
				case "UploadUserPropertyNameRel":
				case "SavePicUploadInfo":
				case "UploadFunUse":
				case "UploadFunDataNum":
				case "UploadFaultReason":
				case "UploadShop":
				case "UploadSysLog":
					// 异常日志、属性名对应、图片搬家登记与统计：收下并存放
					string store = method == "AddUserErrorLog" ? "errorlogs.json" : method.StartsWith("Upload") ? "analytics.json" : "picuploads.json";
					JArray list = Load(store);
					JObject entry = new JObject { ["Id"] = list.Count + 1, ["Method"] = method, ["Time"] = DateTime.Now.ToString(TimeFormat) };
					foreach (string key in form.AllKeys)
						entry[key] = form[key];
					list.Add(entry);
					Save(store, list);
					return new JObject { ["PicUploadId"] = list.Count }.ToString();
				case "GetPicUploadInfo":
					foreach (JObject pic in Load("picuploads.json"))
						if ((string)pic["Id"] == form["picUploadId"])
							return new JObject { ["UserCode"] = pic["userCode"], ["TotalSize"] = pic["totalSize"] }.ToString();
					return Error("404", "没有该图片上传记录");
				case "get_data_list":
					// 基础数据：data/basedata 下按表名存放的更新 XML，没有的表即没有更新
					string tableFile = Path.Combine(_dataDir, "basedata", Path.GetFileName(form["TableName"] ?? "") + ".xml");
					string baseData = File.Exists(tableFile) ? Convert.ToBase64String(File.ReadAllBytes(tableFile)) : "";
					return new JObject { ["LastUpdateTime"] = DateTime.Now.ToString(TimeFormat), ["LastUpdateId"] = 0, ["HasNextPage"] = false, ["BaseData"] = baseData }.ToString();
				case "TopApiDefaultTopClientHandler.ashx":
					// 淘宝开放平台（TOP）的转发：服务器时间自答，其余接口以店铺的会话转给淘宝（此机上的平台替身）
					if (form["method"] == "taobao.time.get")
						return new JObject { ["time_get_response"] = new JObject { ["time"] = DateTime.Now.ToString(TimeFormat) } }.ToString();
					return RelayToTaobao(form);
				case "PDDPlatAccountVerifyHandlerV2.ashx":
					return VdianLoginInfo(form["authCode"] ?? "", form["AppKey"]);
				default:
					return Error("404", "没有该接口：" + method);
			}
		}

		/// <summary>淘宝开放平台的地址（此机上的平台替身）</summary>
		public static string TaobaoGateway = "http://127.0.0.1:8068/router/rest";

		/// <summary>微店开放平台的地址（此机上的平台替身）</summary>
		public static string VdianGateway = "http://127.0.0.1:8068/vdian";

		/// <summary>微店店铺的阅读宝授权码（客户端送来 PddMallDM 里 PddMa 之后的部分，DM 之后是微店授权页发的码）：换成微店的令牌，
		/// 令牌在 ERR.errorMsg，有效期在 expires_in 和 expiresInReadable；码无效时答“授权码为空”</summary>
		static string VdianLoginInfo(string authCode, string appKey)
		{
			string code = authCode.Substring(authCode.IndexOf("DM") + 2);
			JObject token;
			using (WebClient client = new WebClient { Encoding = Encoding.UTF8 })
				token = JObject.Parse(client.DownloadString(VdianGateway + "/oauth2/access_token?grant_type=authorization_code&appkey=" + Uri.EscapeDataString(appKey ?? "")
					+ "&code=" + Uri.EscapeDataString(code)))["result"] as JObject;
			if (token == null)
				return new JObject { ["root"] = new JObject { ["isSucess"] = 1, ["result"] = "授权码为空或已失效" } }.ToString();
			int expiresIn = (int)token["expire_in"];
			return new JObject { ["root"] = new JObject { ["isSucess"] = 0 }, ["ERR"] = new JObject { ["errorMsg"] = token["access_token"], ["expires_in"] = expiresIn,
				["expiresInReadable"] = DateTime.Now.AddSeconds(expiresIn).ToString(TimeFormat) } }.ToString();
		}

		/// <summary>转给淘宝：客户端的会话是店铺令牌加签名（sign 或 ShopLookup2、ShopCheckService 的前缀，和分钟数）的十六进制，还原出令牌</summary>
		static string RelayToTaobao(NameValueCollection form)
		{
			string session = form["session"] ?? "";
			if (session.Length % 2 == 0 && System.Text.RegularExpressions.Regex.IsMatch(session, "^[0-9A-Fa-f]+$"))
			{
				byte[] bytes = new byte[session.Length / 2];
				for (int i = 0; i < bytes.Length; i++)
					bytes[i] = Convert.ToByte(session.Substring(i * 2, 2), 16);
				form["session"] = System.Text.RegularExpressions.Regex.Replace(Encoding.UTF8.GetString(bytes), "(sign|YOUR_TIME_PREFIX)-?[0-9.]*$", "");
			}
			StringBuilder query = new StringBuilder();
			foreach (string key in form.AllKeys)
				query.Append(query.Length > 0 ? "&" : "").Append(WebUtility.UrlEncode(key)).Append('=').Append(WebUtility.UrlEncode(form[key] ?? ""));
			try
			{
				using (WebClient client = new WebClient { Encoding = Encoding.UTF8 })
				{
					client.Headers[HttpRequestHeader.ContentType] = "application/x-www-form-urlencoded; charset=utf-8";
					return client.UploadString(TaobaoGateway, query.ToString());
				}
			}
			catch (WebException ex)
			{
				return new JObject { ["error_response"] = new JObject { ["code"] = 15, ["msg"] = "Remote service error", ["sub_msg"] = ex.Message } }.ToString();
			}
		}

		/// <summary>消息：没有发出时间的消息以第一次发出的时间为准，记入数据</summary>
		JArray Messages()
		{
			JArray msgs = Load("messages.json");
			bool stamped = false;
			foreach (JObject msg in msgs)
				if (msg["CrtDate"] == null)
				{
					msg["CrtDate"] = DateTime.Now.ToString(TimeFormat);
					stamped = true;
				}
			if (stamped)
				Save("messages.json", msgs);
			return msgs;
		}

		JObject FindAccount(string userName, string pwdMd5)
		{
			foreach (JObject account in Load("accounts.json"))
				if ((string)account["UserName"] == userName && (pwdMd5 == null || string.Equals((string)account["PasswordMd5"], pwdMd5, StringComparison.OrdinalIgnoreCase)))
					return account;
			return null;
		}

		/// <summary>登录成功：发序列号；账号的使用期限一律已过期</summary>
		JObject LoginReply(JObject account)
		{
			string sequence = Guid.NewGuid().ToString("N");
			_sessions[sequence] = (string)account["UserName"];
			return new JObject
			{
				["UserName"] = account["UserName"],
				["RealName"] = account["RealName"],
				["UserLevel"] = account["UserLevel"],
				["UsefulLife"] = DateTime.Today.AddDays(-1),
				["Sequence"] = sequence,
				["Key"] = Guid.NewGuid().ToString("N"),
				["IV"] = Guid.NewGuid().ToString("N").Substring(0, 16)
			};
		}

		/// <summary>拼多多店铺令牌的代管（PddAppInfo.TokenEscrowUrl，站点根上的 ?appKey=校验码）：授权窗口按次序以 appSecret 传账号、
		/// 到期时间、refresh_token 密文、access_token 密文和店铺编号，令牌刷新按名传 username、R2_expires_in、Appsecret、Appkey、userid；
		/// 按账号存下，答 ok。base64 密文里的 + 原样保留</summary>
		string KeepPddToken(string query)
		{
			List<string> values = new List<string>();
			NameValueCollection named = new NameValueCollection();
			foreach (string pair in query.TrimStart('?').Split('&'))
			{
				string[] kv = pair.Split(new[] { '=' }, 2);
				string value = kv.Length > 1 ? Uri.UnescapeDataString(kv[1]) : "";
				if (kv[0] == "appSecret")
					values.Add(value);
				else
					named[kv[0]] = value;
			}
			if (string.IsNullOrEmpty(named["appKey"]))
				return "";
			string[] fields = { "username", "R2_expires_in", "Appsecret", "Appkey", "userid" };
			JObject token = new JObject { ["Time"] = DateTime.Now.ToString(TimeFormat) };
			for (int i = 0; i < fields.Length; i++)
				token[fields[i]] = values.Count == fields.Length ? values[i] : named[fields[i]];
			if (string.IsNullOrEmpty((string)token["username"]) || string.IsNullOrEmpty((string)token["Appkey"]))
				return "";
			JArray tokens = Load("pddtokens.json");
			foreach (JObject old in tokens)
				if ((string)old["username"] == (string)token["username"])
				{
					old.Replace(token);
					Save("pddtokens.json", tokens);
					return "ok";
				}
			tokens.Add(token);
			Save("pddtokens.json", tokens);
			return "ok";
		}

		/// <summary>工具目录中上次更新后变动的条目</summary>
		JObject ToolProduct(DateTime lastTime)
		{
			JObject catalogue = JObject.Parse(File.ReadAllText(Path.Combine(_dataDir, "tools.json")));
			JObject reply = new JObject();
			foreach (KeyValuePair<string, JToken> list in catalogue)
			{
				JArray changed = new JArray();
				foreach (JObject item in list.Value)
					if (item["Modifytime"] == null || ParseTime((string)item["Modifytime"]) > lastTime)
						changed.Add(item);
				reply[list.Key] = changed;
			}
			reply["LastUpdateTime"] = DateTime.Now.ToString(TimeFormat);
			return reply;
		}

		/// <summary>比客户端版本新的升级文件：目录中该工具的版本（Newver）比客户端新时，列出 data/files/工具代码 下的全部文件
		/// （工具的构建输出，见 VendorServer.csproj），大小与 MD5 由文件算出</summary>
		string UpgradeFiles(string productCode, string curVer)
		{
			JObject catalogue = JObject.Parse(File.ReadAllText(Path.Combine(_dataDir, "tools.json")));
			JObject product = null;
			foreach (JObject item in catalogue["Tool_productsInfoList"])
				if ((string)item["Code"] == productCode)
					product = item;
			string folder = Path.Combine(_dataDir, "files", productCode ?? "");
			if (product == null || !Directory.Exists(folder))
				return Error("404", "没有该产品：" + productCode);
			string latest = (string)product["Newver"];
			Version current;
			Version.TryParse(curVer, out current);
			JArray files = new JArray();
			if (current == null || Version.Parse(latest) > current)
				foreach (string file in Directory.GetFiles(folder, "*", SearchOption.AllDirectories))
				{
					string relative = file.Substring(folder.Length + 1).Replace(Path.DirectorySeparatorChar, '/');
					byte[] data = File.ReadAllBytes(file);
					string md5 = Md5(data);
					files.Add(new JObject
					{
						["Name"] = Path.GetFileName(file),
						["Path"] = relative.Contains("/") ? relative.Substring(0, relative.LastIndexOf('/')) : "",
						["FilePath"] = productCode + "/" + relative,
						["UuidName"] = md5 + "_" + Path.GetFileName(file),
						["Md5"] = md5,
						["Size"] = data.Length,
						["Version"] = latest
					});
				}
			return new JObject { ["FileList"] = files, ["LatestVer"] = latest, ["IndexUrl"] = product["Indexurl"] }.ToString();
		}

		/// <summary>下载升级文件（支持 Range 分段）</summary>
		void SendFile(HttpListenerContext context, string path)
		{
			if (path == "/BlackList/CheckBlack")
			{
				// 拼多多助理的黑名单：数据目录 blacklist.json 里的拼多多账号
				bool black = false;
				foreach (JToken account in Load("blacklist.json"))
					black |= (string)account == context.Request.QueryString["pddAccount"];
				byte[] answer = Encoding.UTF8.GetBytes(black ? "true" : "false");
				context.Response.OutputStream.Write(answer, 0, answer.Length);
				return;
			}
			string root = Path.GetFullPath(Path.Combine(_dataDir, "files")) + Path.DirectorySeparatorChar;
			string file = Path.GetFullPath(Path.Combine(root, Uri.UnescapeDataString(path).TrimStart('/')));
			if (!file.StartsWith(root) || !File.Exists(file))
			{
				context.Response.StatusCode = 404;
				return;
			}
			byte[] data = File.ReadAllBytes(file);
			int from = 0, to = data.Length - 1;
			string range = context.Request.Headers["Range"];
			if (range != null && range.StartsWith("bytes="))
			{
				string[] ends = range.Substring(6).Split('-');
				from = int.Parse(ends[0]);
				if (ends[1] != "")
					to = Math.Min(to, int.Parse(ends[1]));
				context.Response.StatusCode = 206;
				context.Response.AddHeader("Content-Range", "bytes " + from + "-" + to + "/" + data.Length);
			}
			context.Response.ContentLength64 = to - from + 1;
			context.Response.OutputStream.Write(data, from, to - from + 1);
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

		static string Ok()
		{
			return "{}";
		}

		static string Error(object code, string message)
		{
			return new JObject { ["IsError"] = true, ["ErrorCode"] = JToken.FromObject(code), ["ErrorMessage"] = message }.ToString();
		}

		static DateTime ParseTime(string s)
		{
			DateTime t;
			return DateTime.TryParse(s, out t) ? t : DateTime.MinValue;
		}

		static string FromBase64(string s)
		{
			try
			{
				return Encoding.UTF8.GetString(Convert.FromBase64String(s ?? ""));
			}
			catch (FormatException)
			{
				return "";
			}
		}

		static string Md5(string s)
		{
			return Md5(Encoding.UTF8.GetBytes(s));
		}

		static string Md5(byte[] bytes)
		{
			using (MD5 md5 = MD5.Create())
			{
				StringBuilder sb = new StringBuilder();
				foreach (byte b in md5.ComputeHash(bytes))
					sb.Append(b.ToString("x2"));
				return sb.ToString();
			}
		}
	}
}
