using System;
using System.Collections.Generic;
using System.Data;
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

		public static IList<Sys_sysEnumItem> TransDataTableToEntityList(DataTable table)
		{
			return TransDataRows<Sys_sysEnumItem>(table, table == null ? null : table.Rows);
		}
	}
}
