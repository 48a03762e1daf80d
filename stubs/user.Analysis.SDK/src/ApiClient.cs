// Stand-in for user.Analysis.SDK (the vendor's usage-analytics client, not served). Each upload is posted as a form
// to <AnalysisUrl>/<method> (appSettings key "AnalysisUrl"), where stubs/VendorServer stores it.
using System;
using System.Collections.Specialized;
using System.Configuration;
using System.Net;
using user.Analysis.SDK.Response;

namespace user.Analysis.SDK
{
	public static class ApiClient
	{
		public static bool UploadFunUse(string appKey, string appSecret, string userId, string funCode, string funName, int isVip, string shopId, DateTime clickDate, bool async, out FunUseResponse response)
		{
			response = new FunUseResponse();
			return Upload("UploadFunUse", response, "appKey", appKey, "appSecret", appSecret, "userId", userId, "funCode", funCode, "funName", funName, "isVip", isVip, "shopId", shopId, "clickDate", clickDate);
		}

		public static bool UploadFunDataNum(string appKey, string appSecret, string userId, string tableName, string functionName, int shopId, int num1, int num2, DateTime clickDate, bool async, out FunDataNumResponse response)
		{
			response = new FunDataNumResponse();
			return Upload("UploadFunDataNum", response, "appKey", appKey, "appSecret", appSecret, "userId", userId, "tableName", tableName, "functionName", functionName, "shopId", shopId, "num1", num1, "num2", num2, "clickDate", clickDate);
		}

		public static bool UploadFaultReason(string appKey, string appSecret, string userId, string title, string reason, string code, string functionName, string tableName, string dealResult, string status, bool async, out FaultReasonResponse response)
		{
			response = new FaultReasonResponse();
			return Upload("UploadFaultReason", response, "appKey", appKey, "appSecret", appSecret, "userId", userId, "title", title, "reason", reason, "code", code, "functionName", functionName, "tableName", tableName, "dealResult", dealResult, "status", status);
		}

		public static bool UploadShop(string appKey, string appSecret, string userId, string shopUser, string credit, string shopName, string shopUrl, string toolName, string sysId, string versionName, bool async, out ShopGatherResponse response)
		{
			response = new ShopGatherResponse();
			return Upload("UploadShop", response, "appKey", appKey, "appSecret", appSecret, "userId", userId, "shopUser", shopUser, "credit", credit, "shopName", shopName, "shopUrl", shopUrl, "toolName", toolName, "sysId", sysId, "versionName", versionName);
		}

		private static bool Upload(string method, BaseResponse response, params object[] nameValues)
		{
			NameValueCollection form = new NameValueCollection();
			for (int i = 0; i + 1 < nameValues.Length; i += 2)
				form[(string)nameValues[i]] = Convert.ToString(nameValues[i + 1]);
			try
			{
				using (WebClient client = new WebClient())
				{
					string url = ConfigurationManager.AppSettings["AnalysisUrl"];
					client.UploadValues(url.TrimEnd('/') + "/" + method, form);
				}
			}
			catch (Exception ex)
			{
				response.IsError = true;
				response.ErrorMessage = ex.Message;
			}
			return !response.IsError;
		}
	}
}

namespace user.Analysis.SDK.Response
{
	public class BaseResponse
	{
		public bool IsError { get; set; }

		public string ErrorMessage { get; set; }
	}

	public class FunUseResponse : BaseResponse { }

	public class FunDataNumResponse : BaseResponse { }

	public class FaultReasonResponse : BaseResponse { }

	public class ShopGatherResponse : BaseResponse { }
}
