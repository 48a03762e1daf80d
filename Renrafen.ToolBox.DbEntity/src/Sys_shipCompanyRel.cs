using System;
using Renrafen.CommonUtil;

namespace Renrafen.ToolBox.DbEntity
{
	public class Sys_shipCompanyRel:BaseEntity
	{
		/// <summary>
		///Sys_shipCompanyRel Constructor
		///</summary>
		public Sys_shipCompanyRel()
		{
			this.entityCus=new EntityCustom("sys_shipCompanyRel");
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
