using VdianSdk;
using VdianSdk.Response;

namespace VdianClient
{
	internal class VdianApiClient : DefaultClient
	{
		private int retryCount;

		private string accessToken;

		public int GetRetryCount()
		{
			return retryCount;
		}

		public void SetRetryCount(int value)
		{
			retryCount = value;
		}

		public string GetAccessToken()
		{
			return accessToken;
		}

		public void SetAccessToken(string value)
		{
			accessToken = value;
		}

		internal VdianApiClient(string serverUrl, string appKey, string appSecret, string format, string token)
			: base(serverUrl, appKey, appSecret, format)
		{
			SetAccessToken(token);
			if (!(GetRetryCount() > 0))
			{
				SetRetryCount(1);
			}
		}

		internal VdianApiClient(string serverUrl, string appKey, string appSecret, string format, string token, string option)
			: base(serverUrl, appKey, appSecret, format, option)
		{
			SetAccessToken(token);
			if (!(GetRetryCount() > 0))
			{
				SetRetryCount(1);
			}
		}

		public TResponse ExecuteRequest<TResponse>(IRequest<TResponse> request) where TResponse : VResponse
		{
			return ExecuteInternal(request, GetAccessToken(), 0);
		}

		public TResponse ExecuteRequestWithKey<TResponse>(IRequest<TResponse> request, string key) where TResponse : VResponse
		{
			return ExecuteInternal(request, key, 0);
		}
	}
}
