// Stand-in helper shared by the platform SDK stand-ins (stubs/Top.Api, Alibaba.Api, VdianSdk, SSFXSDK): it posts a
// request's fields as a form to the server URL that the program's settings give, and reads the JSON answer into the
// response type (names in snake_case, an answer wrapped as {"x_response": {...}} is unwrapped).
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json.Serialization;

namespace StubSupport
{
	internal static class FormPost
	{
		static readonly JsonSerializer json = JsonSerializer.Create(new JsonSerializerSettings
		{
			ContractResolver = new DefaultContractResolver { NamingStrategy = new SnakeCaseNamingStrategy() },
			DateFormatString = "yyyy-MM-dd HH:mm:ss",
			NullValueHandling = NullValueHandling.Ignore
		});

		public static IDictionary<string, string> Fields(object request)
		{
			Dictionary<string, string> form = new Dictionary<string, string>();
			foreach (JProperty p in JObject.FromObject(request, json).Properties())
			{
				JValue v = p.Value as JValue;
				form[p.Name] = v == null ? p.Value.ToString(Formatting.None) : v.Value is DateTime ? ((DateTime)v.Value).ToString("yyyy-MM-dd HH:mm:ss") : v.Value is bool ? v.Value.ToString().ToLower() : Convert.ToString(v.Value);
			}
			return form;
		}

		public static string Post(string url, IDictionary<string, string> form)
		{
			StringBuilder sb = new StringBuilder();
			foreach (KeyValuePair<string, string> kv in form)
			{
				if (kv.Value == null) continue;
				if (sb.Length > 0) sb.Append('&');
				sb.Append(WebUtility.UrlEncode(kv.Key)).Append('=').Append(WebUtility.UrlEncode(kv.Value));
			}
			using (WebClient wc = new WebClient { Encoding = Encoding.UTF8 })
			{
				wc.Headers[HttpRequestHeader.ContentType] = "application/x-www-form-urlencoded;charset=utf-8";
				try
				{
					return wc.UploadString(url, sb.ToString());
				}
				catch (WebException e)
				{
					if (e.Response == null) throw;
					using (StreamReader r = new StreamReader(e.Response.GetResponseStream(), Encoding.UTF8)) return r.ReadToEnd();
				}
			}
		}

		public static T Parse<T>(string body)
		{
			JToken token = string.IsNullOrEmpty(body) ? new JObject() : JToken.Parse(body);
			JObject obj = token as JObject;
			if (obj != null && obj.Count == 1)
			{
				JProperty only = (JProperty)obj.First;
				if (only.Name.EndsWith("_response") && only.Value is JObject) token = only.Value;
			}
			return (token.Type == JTokenType.Object ? token : new JObject()).ToObject<T>(json);
		}
	}
}
