using System;
using Renrafen.CommonUtil;

namespace Renrafen.ToolBox.DbEntity
{
	public class Sys_sysLog:BaseEntity
	{
		/// <summary>
		///Sys_sysLog Constructor
		///</summary>
		public Sys_sysLog()
		{
			this.entityCus=new EntityCustom("sys_sysLog");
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

		public string Userid
		{
			get
			{ 
				return DataConvert.ToString(entityCus["userid"]);
			}
			set
			{
				entityCus["userid"]=value;
			}
		}

		public string Url
		{
			get
			{ 
				return DataConvert.ToString(entityCus["url"]);
			}
			set
			{
				entityCus["url"]=value;
			}
		}

		public string Method
		{
			get
			{ 
				return DataConvert.ToString(entityCus["method"]);
			}
			set
			{
				entityCus["method"]=value;
			}
		}

		public string Createtime
		{
			get
			{ 
				return DataConvert.ToString(entityCus["createtime"]);
			}
			set
			{
				entityCus["createtime"]=value;
			}
		}

		public string Tradeids
		{
			get
			{ 
				return DataConvert.ToString(entityCus["tradeids"]);
			}
			set
			{
				entityCus["tradeids"]=value;
			}
		}
		#endregion
	}
}
