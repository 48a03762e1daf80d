// Stand-in for the 1688 (Alibaba) open-platform SDK's core, vendor-modified shape: the client posts a request's fields
// to the server URL it is given and reads the JSON answer into the response type.
using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Text;
using System.Web;
using Newtonsoft.Json;
using Alibaba.Api.Parser;
using Alibaba.Api.Util;
using StubSupport;

namespace Alibaba.Api
{
	public interface IAlibabaRequest<T> where T : AlibabaResponse
	{
		string GetApiName();
	}

	public abstract class AlibabaResponse
	{
		public Domain.ResponseStatus Status { get; set; }
		[JsonIgnore]
		public string Body { get; set; }
		[JsonIgnore]
		public bool IsError
		{
			get { return Status == null || Status.Code != "200"; }
		}
	}

	public interface AlibabaClient
	{
		T Execute<T>(IAlibabaRequest<T> request, string session) where T : AlibabaResponse;
	}

	public class DefaultAlibabaClient : AlibabaClient
	{
		public static TimeSpan TIME_SPAN = TimeSpan.Zero;
		private readonly string serverUrl;
		private readonly string appKey;

		public DefaultAlibabaClient(string serverUrl, string appSecret, string appKey, string format)
		{
			this.serverUrl = serverUrl;
			this.appKey = appKey;
		}

		public T Execute<T>(IAlibabaRequest<T> request, string session) where T : AlibabaResponse
		{
			IDictionary<string, string> form = FormPost.Fields(request);
			form["method"] = request.GetApiName();
			form["app_key"] = appKey;
			form["access_token"] = session;
			form["_aop_timestamp"] = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
			return new AlibabaJsonParser().Parse<T>(new WebUtils().DoPost(serverUrl, form));
		}

		protected T ExecuteInternal<T>(IAlibabaRequest<T> request, int retry) where T : AlibabaResponse
		{
			return Execute(request, null);
		}
	}
}

namespace Alibaba.Api.Parser
{
	public class AlibabaJsonParser
	{
		public T Parse<T>(string body) where T : AlibabaResponse
		{
			T rsp = FormPost.Parse<T>(body);
			rsp.Body = body;
			return rsp;
		}
	}
}

namespace Alibaba.Api.Util
{
	public class WebUtils
	{
		public string DoPost(string url, IDictionary<string, string> parameters)
		{
			return FormPost.Post(url, parameters);
		}
	}

	public static class AlibabaUtils
	{
		/// <summary>The 1688 authorization page: it sends the seller back to redirectUri with the code.</summary>
		private const string AuthorizeUrl = "https://auth.1688.com/oauth/authorize";

		public static string GetAccessGrantUrl(string appKey, string redirectUri, string appSecret)
		{
			SortedDictionary<string, string> p = new SortedDictionary<string, string>(StringComparer.Ordinal);
			p["client_id"] = appKey;
			p["redirect_uri"] = redirectUri;
			p["site"] = "1688";
			StringBuilder sign = new StringBuilder();
			StringBuilder query = new StringBuilder();
			foreach (KeyValuePair<string, string> kv in p)
			{
				sign.Append(kv.Key).Append(kv.Value);
				query.Append(kv.Key).Append('=').Append(HttpUtility.UrlEncode(kv.Value)).Append('&');
			}
			using (HMACSHA1 hmac = new HMACSHA1(Encoding.UTF8.GetBytes(appSecret ?? "")))
			{
				query.Append("_aop_signature=").Append(BitConverter.ToString(hmac.ComputeHash(Encoding.UTF8.GetBytes(sign.ToString()))).Replace("-", ""));
			}
			return AuthorizeUrl + "?" + query;
		}
	}
}

namespace Alibaba.Api.Domain
{
	public class ResponseStatus
	{
		public string Code { get; set; }
		public string Message { get; set; }
	}
}
