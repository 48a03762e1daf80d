// Stand-in for the Weidian (VdianSdk) open-platform SDK's core, vendor-modified shape: the client posts a request's
// fields to the server URL it is given and reads the JSON answer ({"status": {"status_code": 0, ...}, ...}) into the
// response type.
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using StubSupport;
using VdianSdk.Response;

namespace VdianSdk
{
	public interface IRequest<T> where T : VResponse
	{
		string GetApiName();
	}
}

namespace VdianSdk.Request
{
	public abstract class BaseRequest<T> : IRequest<T> where T : VResponse
	{
		public string ApiVersion { get; set; }

		public abstract string GetApiName();
	}
}

namespace VdianSdk.Response
{
	public abstract class VResponse
	{
		[JsonProperty("status")]
		private JObject status = null;
		[JsonIgnore]
		public string Body { get; set; }
		[JsonIgnore]
		public bool IsError
		{
			get { return status == null || (int?)status["status_code"] != 0; }
		}
	}
}

namespace VdianSdk
{
	public class DefaultClient
	{
		private readonly string serverUrl;
		private readonly string appKey;

		public DefaultClient(string serverUrl, string appKey, string appSecret, string format)
		{
			// the Weidian gateway that the program names is re-rooted on this machine (appSettings VdianGateway)
			string gateway = System.Configuration.ConfigurationManager.AppSettings["VdianGateway"];
			this.serverUrl = string.IsNullOrEmpty(gateway) ? serverUrl : gateway;
			this.appKey = appKey;
		}

		public DefaultClient(string serverUrl, string appKey, string appSecret, string format, string option)
			: this(serverUrl, appKey, appSecret, format)
		{
		}

		protected T ExecuteInternal<T>(IRequest<T> request, string accessToken, int retry) where T : VResponse
		{
			IDictionary<string, string> form = FormPost.Fields(request);
			form["method"] = request.GetApiName();
			form["appkey"] = appKey;
			form["access_token"] = accessToken;
			string body = FormPost.Post(serverUrl, form);
			T rsp = FormPost.Parse<T>(body);
			rsp.Body = body;
			return rsp;
		}
	}
}
