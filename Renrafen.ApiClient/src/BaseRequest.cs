using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Renrafen.ApiClient
{
	/// <summary>
	/// 请求基类：以表单POST到服务域名下的请求路径，返回JSON
	/// </summary>
	public class BaseRequest<TResponse>
	{
		protected Dictionary<string, string> _dictParm = new Dictionary<string, string>();

		public BaseRequest(string domainName, string requestPath)
		{
			DomainName = domainName;
			RequestPath = requestPath;
		}

		/// <summary>
		/// HTTP域名
		/// </summary>
		public string DomainName { get; set; }

		/// <summary>
		/// 请求路径
		/// </summary>
		public string RequestPath { get; set; }

		/// <summary>
		/// 添加字符串参数
		/// </summary>
		public void AddStringParm(string key, string value)
		{
			if (!string.IsNullOrEmpty(key))
				_dictParm[key.Trim()] = value == null ? string.Empty : value.Trim();
		}

		/// <summary>
		/// 子类在此添加参数
		/// </summary>
		protected virtual void AddParms()
		{
		}

		/// <summary>
		/// 执行请求，网络出错时返回IsError的返回对象
		/// </summary>
		public TResponse GetResponse()
		{
			AddParms();
			string responseStr;
			string errorMsg = Invoke(out responseStr);
			if (string.IsNullOrEmpty(errorMsg))
			{
				try
				{
					return JsonConvert.DeserializeObject<TResponse>(responseStr);
				}
				catch (JsonException ex)
				{
					errorMsg = ex.Message;
				}
			}
			JObject error = new JObject();
			error["IsError"] = true;
			error["ErrorMessage"] = errorMsg;
			return error.ToObject<TResponse>();
		}

		private string GetRequestUrl()
		{
			if (string.IsNullOrEmpty(DomainName))
				throw new ArgumentNullException("DomainName", "HTTP域名不能为空");
			return DomainName.TrimEnd('/') + "/" + RequestPath.TrimStart('/');
		}

		private string Invoke(out string responseStr)
		{
			responseStr = string.Empty;
			try
			{
				HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create(GetRequestUrl());
				httpWebRequest.Method = "POST";
				httpWebRequest.ServicePoint.Expect100Continue = false;
				httpWebRequest.UserAgent = "ApiClient";
				httpWebRequest.KeepAlive = false;
				httpWebRequest.ContentType = "application/x-www-form-urlencoded";
				StringBuilder sb = new StringBuilder();
				foreach (KeyValuePair<string, string> item in _dictParm)
				{
					if (sb.Length > 0)
						sb.Append('&');
					sb.Append(Uri.EscapeDataString(item.Key)).Append('=').Append(Renrafen.CommonUtil.UrlUtil.EscapeDataString(item.Value));
				}
				byte[] btBodys = Encoding.UTF8.GetBytes(sb.ToString());
				httpWebRequest.ContentLength = btBodys.Length;
				using (Stream stream = httpWebRequest.GetRequestStream())
				{
					stream.Write(btBodys, 0, btBodys.Length);
				}
				using (HttpWebResponse response = (HttpWebResponse)httpWebRequest.GetResponse())
				using (StreamReader reader = new StreamReader(response.GetResponseStream(), Encoding.UTF8))
				{
					responseStr = reader.ReadToEnd();
				}
				return string.Empty;
			}
			catch (Exception ex)
			{
				return ex.Message;
			}
		}
	}

	/// <summary>
	/// 静态服务方法所用的请求
	/// </summary>
	internal class ServiceRequest<TResponse> : BaseRequest<TResponse>
	{
		public ServiceRequest(string domainName, string requestPath, params object[] nameValues) : base(domainName, requestPath)
		{
			for (int i = 0; i + 1 < nameValues.Length; i += 2)
				AddStringParm((string)nameValues[i], Convert.ToString(nameValues[i + 1]));
		}
	}
}
