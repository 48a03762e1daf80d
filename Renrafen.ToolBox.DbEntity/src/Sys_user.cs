using System;
using Renrafen.CommonUtil;

namespace Renrafen.ToolBox.DbEntity
{
	public class Sys_user:BaseEntity
	{
		/// <summary>
		///Sys_user Constructor
		///</summary>
		public Sys_user()
		{
			this.entityCus=new EntityCustom("sys_user");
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

		public bool Rememberpwd
		{
			get
			{ 
				return DataConvert.ToBoolean(entityCus["rememberpwd"]);
			}
			set
			{
				entityCus["rememberpwd"]=value;
			}
		}

		public bool AutoLogin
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

		public DateTime Latestlogintime
		{
			get
			{ 
				return DataConvert.ToDateTime(entityCus["latestlogintime"]);
			}
			set
			{
				entityCus["latestlogintime"]=value;
			}
		}
		#endregion
	}
}
