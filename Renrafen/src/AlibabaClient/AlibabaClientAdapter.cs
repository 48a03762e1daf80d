using Alibaba.Api;
using Alibaba.Api.Parser;
using Alibaba.Api.Request;

namespace AlibabaClient
{
	internal partial class AlibabaClientAdapter : DefaultAlibabaClient
	{
		private string accessToken;

        private int version;
		internal AlibabaClientAdapter(string serverUrl, string _1688AppSecret, string appKey, string accesstoken_Ali, string format) : base(serverUrl, _1688AppSecret, appKey, format)
		{
			this.accessToken = string.Empty;
			this.accessToken = accesstoken_Ali;
			if (!(this.GetVersion() > 0))
			{
				this.SetVersion(1);
			}
		}

		public new int GetVersion()
		{
            return this.version;
     	}

		public new void SetVersion(int value)
		{
            this.version = value; 
		}

		public new AlibabaResponse Execute<AlibabaResponse>(IAlibabaRequest<AlibabaResponse> request) where AlibabaResponse : Alibaba.Api.AlibabaResponse
		{
			return this.ExecuteInternal<AlibabaResponse>(request, 0); 
		}
	}
}
