using System;
using Renrafen.CommonUtil;

namespace Renrafen.ToolBox.DbEntity
{
	public class Sys_shipCompany:BaseEntity
	{
		/// <summary>
		///Sys_shipCompany Constructor
		///</summary>
		public Sys_shipCompany()
		{
			this.entityCus=new EntityCustom("sys_shipCompany");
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

		public string RegMailNo
		{
			get
			{ 
				return DataConvert.ToString(entityCus["regmailno"]);
			}
			set
			{
				entityCus["regmailno"]=value;
			}
		}
		#endregion
	}
}
