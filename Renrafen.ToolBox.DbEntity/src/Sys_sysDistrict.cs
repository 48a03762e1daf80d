using System;
using Renrafen.CommonUtil;

namespace Renrafen.ToolBox.DbEntity
{
	public class Sys_sysDistrict:BaseEntity
	{
		/// <summary>
		///Sys_sysDistrict Constructor
		///</summary>
		public Sys_sysDistrict()
		{
			this.entityCus=new EntityCustom("sys_sysDistrict");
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
		#endregion
	}
}
