// Stand-in for the Taobao open platform (TOP) SDK's core, vendor-modified shape: the client posts a request's fields,
// signed as TOP does, to the server URL it is given and reads the JSON answer into the response type.
using System;
using System.Collections.Generic;
using System.Web;
using Newtonsoft.Json;
using StubSupport;

namespace Top.Api
{
	public interface ITopRequest<T> where T : TopResponse
	{
		string GetApiName();
	}

	public abstract class TopResponse
	{
		[JsonProperty("code")]
		public string ErrCode { get; set; }
		[JsonProperty("msg")]
		public string ErrMsg { get; set; }
		[JsonProperty("sub_code")]
		public string SubErrCode { get; set; }
		[JsonProperty("sub_msg")]
		public string SubErrMsg { get; set; }
		[JsonIgnore]
		public string Body { get; set; }
		[JsonIgnore]
		public bool IsError
		{
			get { return !string.IsNullOrEmpty(ErrCode) || !string.IsNullOrEmpty(SubErrCode); }
		}
	}

	public class DefaultTopClient
	{
		private readonly string serverUrl;
		private readonly string appKey;

		public DefaultTopClient(string serverUrl, string appKey, string appSecret, string format)
		{
			// the TOP gateway (or the vendor's relay to it) that the program names is re-rooted on this machine (appSettings TopGateway)
			string gateway = System.Configuration.ConfigurationManager.AppSettings["TopGateway"];
			this.serverUrl = string.IsNullOrEmpty(gateway) ? serverUrl : gateway;
			this.appKey = appKey;
		}

		public DefaultTopClient(string serverUrl, string appKey, string appSecret, string format, string option)
			: this(serverUrl, appKey, appSecret, format)
		{
		}

		public T Execute<T>(ITopRequest<T> request, string session) where T : TopResponse
		{
			return ExecuteCore(request, session, 0);
		}

		protected T ExecuteCore<T>(ITopRequest<T> request, string session, int retry) where T : TopResponse
		{
			IDictionary<string, string> form = FormPost.Fields(request);
			form["method"] = request.GetApiName();
			form["app_key"] = appKey;
			form["session"] = session;
			form["timestamp"] = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
			form["format"] = "json";
			form["v"] = "2.0";
			string body = FormPost.Post(serverUrl, form);
			T rsp = FormPost.Parse<T>(body);
			rsp.Body = body;
			return rsp;
		}
	}
}

namespace Top.Api.Util
{
	public static class TopUtils
	{
		/// <summary>Reads the URL-encoded "k=v&amp;k=v" parameters that the authorization page hands back.</summary>
		public static IDictionary<string, string> DecodeTopParams(string topParams)
		{
			Dictionary<string, string> dict = new Dictionary<string, string>();
			// split by hand: under Mono, HttpUtility.ParseQueryString leaves the process's ConfigurationManager reading no section
			foreach (string pair in HttpUtility.UrlDecode(topParams ?? "").Split('&'))
			{
				string[] kv = pair.Split(new[] { '=' }, 2);
				if (kv.Length == 2) dict[HttpUtility.UrlDecode(kv[0])] = HttpUtility.UrlDecode(kv[1]);
			}
			return dict;
		}
	}
}
