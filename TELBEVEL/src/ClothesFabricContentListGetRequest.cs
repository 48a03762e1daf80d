using System.Collections.Generic;
using System.Net;

namespace TELBEVEL
{
	public class ClothesFabricContentListGetRequest
	{
		private string _username;

		private string _password;

		private string _cookie;

		private string _mallId;

		public string username
		{
			get
			{
				return this._username;
			}
			set
			{
				this._username = value;
			}
		}

		public string password
		{
			get
			{
				return this._password;
			}
			set
			{
				this._password = value;
			}
		}

		public string cookie
		{
			get
			{
				return this._cookie;
			}
			set
			{
				this._cookie = value;
			}
		}

		public string mall_id
		{
			get
			{
				return this._mallId;
			}
			set
			{
				this._mallId = value;
			}
		}

		public ClothesFabricContentListGetResponse ClothesFabricContentListGet()
		{
			string email_address = TELBEVEL.Internal.StringTable.GetString(11758) + this.mall_id + TELBEVEL.Internal.StringTable.GetString(17462);
			IDictionary<string, string> ps = new Dictionary<string, string>();
			HttpWebRequest webRequest = PostDateFunc.GetWebRequest(email_address, TELBEVEL.Internal.StringTable.GetString(58));
			webRequest.Headers.Add(TELBEVEL.Internal.StringTable.GetString(2588), this.cookie);
			string str1 = PostDateFunc.PostDate(webRequest, ps);
			ClothesFabricContentListGetResponse clothesFabricContentListGetResponse;
			if (string.IsNullOrEmpty(str1))
			{
				clothesFabricContentListGetResponse = new ClothesFabricContentListGetResponse();
				clothesFabricContentListGetResponse.Body = str1;
				return clothesFabricContentListGetResponse;
			}
			ClothesFabricContentListGetResponse entity;
			try
			{
				entity = (ClothesFabricContentListGetResponse)JsonClassDic.JsonStringToEntity(str1, typeof(ClothesFabricContentListGetResponse));
				if (entity == null)
				{
					return null;
				}
				entity.Body = str1;
				return entity;
			}
			catch
			{
				clothesFabricContentListGetResponse = new ClothesFabricContentListGetResponse();
				clothesFabricContentListGetResponse.Body = str1;
				entity = clothesFabricContentListGetResponse;
			}
			return entity;
		}
	}
}
