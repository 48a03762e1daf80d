using System;
using Renrafen.CommonUtil;

namespace Renrafen.ToolBox.DbEntity
{
	public class Sys_shop:BaseEntity
	{
		/// <summary>
		///Sys_shop Constructor
		///</summary>
		public Sys_shop()
		{
			this.entityCus=new EntityCustom("sys_shop");
		}
		
		private EntityCustom entityCus;
		public override EntityCustom EntityCustom
		{
			get 
			{
				return this.entityCus;
			}
		}
	
		#region Properties
		public int Id
		{
			get
			{ 
				return DataConvert.ToInt(entityCus["id"]);
			}
			set
			{
				entityCus["id"]=value;
			}
		}

		public int Sysid
		{
			get
			{ 
				return DataConvert.ToInt(entityCus["sysid"]);
			}
			set
			{
				entityCus["sysid"]=value;
			}
		}

		public string Name
		{
			get
			{ 
				return DataConvert.ToString(entityCus["name"]);
			}
			set
			{
				entityCus["name"]=value;
			}
		}

		public string Username
		{
			get
			{ 
				return DataConvert.ToString(entityCus["username"]);
			}
			set
			{
				entityCus["username"]=value;
			}
		}

		public string Appkey
		{
			get
			{ 
				return DataConvert.ToString(entityCus["appkey"]);
			}
			set
			{
				entityCus["appkey"]=value;
			}
		}

		public string Appsecret
		{
			get
			{ 
				return DataConvert.ToString(entityCus["appsecret"]);
			}
			set
			{
				entityCus["appsecret"]=value;
			}
		}

		public string Awssecret
		{
			get
			{ 
				return DataConvert.ToString(entityCus["awssecret"]);
			}
			set
			{
				entityCus["awssecret"]=value;
			}
		}

		public string Authcode
		{
			get
			{ 
				return DataConvert.ToString(entityCus["authcode"]);
			}
			set
			{
				entityCus["authcode"]=value;
			}
		}

		public string Password
		{
			get
			{ 
				return DataConvert.ToString(entityCus["password"]);
			}
			set
			{
				entityCus["password"]=value;
			}
		}

		public string Sszgusername
		{
			get
			{ 
				return DataConvert.ToString(entityCus["sszgusername"]);
			}
			set
			{
				entityCus["sszgusername"]=value;
			}
		}

		public string Remark
		{
			get
			{ 
				return DataConvert.ToString(entityCus["remark"]);
			}
			set
			{
				entityCus["remark"]=value;
			}
		}

		public string Shopshowurl
		{
			get
			{ 
				return DataConvert.ToString(entityCus["shopshowurl"]);
			}
			set
			{
				entityCus["shopshowurl"]=value;
			}
		}

		public int Istmall
		{
			get
			{ 
				return DataConvert.ToInt(entityCus["istmall"]);
			}
			set
			{
				entityCus["istmall"]=value;
			}
		}

		public int Isdelete
		{
			get
			{ 
				return DataConvert.ToInt(entityCus["isdelete"]);
			}
			set
			{
				entityCus["isdelete"]=value;
			}
		}

		public bool Autologin
		{
			get
			{ 
				return DataConvert.ToBoolean(entityCus["autologin"]);
			}
			set
			{
				entityCus["autologin"]=value;
			}
		}

		public int Credit
		{
			get
			{ 
				return DataConvert.ToInt(entityCus["credit"]);
			}
			set
			{
				entityCus["credit"]=value;
			}
		}

		public DateTime Crtdate
		{
			get
			{ 
				return DataConvert.ToDateTime(entityCus["crtdate"]);
			}
			set
			{
				entityCus["crtdate"]=value;
			}
		}

		public DateTime Modifydate
		{
			get
			{ 
				return DataConvert.ToDateTime(entityCus["modifydate"]);
			}
			set
			{
				entityCus["modifydate"]=value;
			}
		}

		public long UserId
		{
			get
			{ 
				return DataConvert.ToLong(entityCus["userid"]);
			}
			set
			{
				entityCus["userid"]=value;
			}
		}

		public DateTime R2_expires_in
		{
			get
			{ 
				return DataConvert.ToDateTime(entityCus["r2_expires_in"]);
			}
			set
			{
				entityCus["r2_expires_in"]=value;
			}
		}

		public DateTime W2_expires_in
		{
			get
			{ 
				return DataConvert.ToDateTime(entityCus["w2_expires_in"]);
			}
			set
			{
				entityCus["w2_expires_in"]=value;
			}
		}

		public DateTime OrderDeadLine
		{
			get
			{ 
				return DataConvert.ToDateTime(entityCus["orderdeadline"]);
			}
			set
			{
				entityCus["orderdeadline"]=value;
			}
		}

		public int OrderState
		{
			get
			{ 
				return DataConvert.ToInt(entityCus["orderstate"]);
			}
			set
			{
				entityCus["orderstate"]=value;
			}
		}

		public string OrderVer
		{
			get
			{ 
				return DataConvert.ToString(entityCus["orderver"]);
			}
			set
			{
				entityCus["orderver"]=value;
			}
		}

		public int OrderVerNum
		{
			get
			{ 
				return DataConvert.ToInt(entityCus["ordervernum"]);
			}
			set
			{
				entityCus["ordervernum"]=value;
			}
		}
		#endregion
	}
}
