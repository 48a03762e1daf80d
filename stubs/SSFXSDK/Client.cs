// Stand-in for the SSFX distribution platform SDK's core: the client posts a request's fields to the gateway URL it
// is given and reads the JSON answer into the response type.
using System.Collections.Generic;
using Newtonsoft.Json;
using StubSupport;

namespace SSFXSDK
{
	public interface IRequest<T> where T : BaseResponse
	{
		string GetApiName();
	}

	public abstract class BaseResponse
	{
		[JsonIgnore]
		public string Body { get; set; }
	}

	public class DefaultClient
	{
		private readonly string clientId;
		private readonly string gatewayUrl;

		public DefaultClient(string clientId, string clientSecret, string gatewayUrl, string appName, string userAgent)
		{
			this.clientId = clientId;
			this.gatewayUrl = gatewayUrl;
		}

		public T Execute<T>(IRequest<T> request) where T : BaseResponse
		{
			IDictionary<string, string> form = FormPost.Fields(request);
			form["method"] = request.GetApiName();
			form["client_id"] = clientId;
			string body = FormPost.Post(gatewayUrl, form);
			T rsp = FormPost.Parse<T>(body);
			rsp.Body = body;
			return rsp;
		}
	}
}
