using System;
using Renrafen.CommonUtil;

namespace Renrafen.ToolBox.DbEntity
{
	public class Sys_sysInfo:BaseEntity
	{
		/// <summary>
		///Sys_sysInfo Constructor
		///</summary>
		public Sys_sysInfo()
		{
			this.entityCus=new EntityCustom("sys_sysInfo");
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
		#endregion
	}
}
