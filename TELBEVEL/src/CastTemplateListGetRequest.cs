using System;
using System.Collections.Generic;
using System.Net;

namespace TELBEVEL
{
	public class CastTemplateListGetRequest
	{
		private string _username;

		private string _password;

		private string _cookie;

		private string _mallId;

		private string _pageNo;

		private string _pageSize;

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

		public string pageNo
		{
			get
			{
				return this._pageNo;
			}
			set
			{
				this._pageNo = value;
			}
		}

		public string pageSize
		{
			get
			{
				return this._pageSize;
			}
			set
			{
				this._pageSize = value;
			}
		}

		public LoginResponse Login()
		{
			LoginRequest loginRequest = new LoginRequest();
			loginRequest.UserName = this.username;
			loginRequest.Password = this.password;
			return loginRequest.Login();
		}

		public CastTemplateListGetResponse CastTemplateListGet()
		{
			string email_address = TELBEVEL.Internal.StringTable.GetString(17566);
			if (string.IsNullOrEmpty(this.pageNo))
			{
				this.pageNo = TELBEVEL.Internal.StringTable.GetString(1288);
			}
			if (string.IsNullOrEmpty(this.pageSize))
			{
				this.pageSize = TELBEVEL.Internal.StringTable.GetString(17692);
			}
			IDictionary<string, string> ps = new Dictionary<string, string>();
			ps.Add(TELBEVEL.Internal.StringTable.GetString(14628), this.mall_id);
			ps.Add(TELBEVEL.Internal.StringTable.GetString(17700), this.pageNo);
			ps.Add(TELBEVEL.Internal.StringTable.GetString(17716), this.pageSize);
			HttpWebRequest httpWebRequest = PostDateFunc.GetWebRequest(email_address, TELBEVEL.Internal.StringTable.GetString(58));
			httpWebRequest.Headers.Add(TELBEVEL.Internal.StringTable.GetString(2588), this.cookie);
			httpWebRequest.ProtocolVersion = HttpVersion.Version11;
			string str1 = PostDateFunc.PostDateUploadPic(httpWebRequest, ps);
			CastTemplateListGetResponse castTemplateListGetResponse;
			if (string.IsNullOrEmpty(str1))
			{
				email_address = email_address.Replace(TELBEVEL.Internal.StringTable.GetString(6694), TELBEVEL.Internal.StringTable.GetString(6716));
				httpWebRequest = PostDateFunc.GetWebRequest(email_address, TELBEVEL.Internal.StringTable.GetString(58));
				httpWebRequest.Headers.Add(TELBEVEL.Internal.StringTable.GetString(2588), this.cookie);
				str1 = PostDateFunc.PostDate(httpWebRequest, ps);
				if (string.IsNullOrEmpty(str1))
				{
					castTemplateListGetResponse = new CastTemplateListGetResponse();
					castTemplateListGetResponse.Body = str1;
					return castTemplateListGetResponse;
				}
			}
			CastTemplateListGetResponse entity;
			try
			{
				entity = (CastTemplateListGetResponse)JsonClassDic.JsonStringToEntity(str1, typeof(CastTemplateListGetResponse));
				if (entity == null)
				{
					return null;
				}
				entity.Body = str1;
				return entity;
			}
			catch
			{
				castTemplateListGetResponse = new CastTemplateListGetResponse();
				castTemplateListGetResponse.Body = str1;
				entity = castTemplateListGetResponse;
			}
			return entity;
		}
	}
}
