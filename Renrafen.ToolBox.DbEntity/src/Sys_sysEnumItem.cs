using System;
using Renrafen.CommonUtil;

namespace Renrafen.ToolBox.DbEntity
{
	public class Sys_sysEnumItem:BaseEntity
	{
		/// <summary>
		///Sys_sysEnumItem Constructor
		///</summary>
		public Sys_sysEnumItem()
		{
			this.entityCus=new EntityCustom("sys_sysEnumItem");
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
