using System;
using Renrafen.CommonUtil;

namespace Renrafen.ToolBox.DbEntity
{
	public class Sys_sysShipCompany:BaseEntity
	{
		/// <summary>
		///Sys_sysShipCompany Constructor
		///</summary>
		public Sys_sysShipCompany()
		{
			this.entityCus=new EntityCustom("sys_sysShipCompany");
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
