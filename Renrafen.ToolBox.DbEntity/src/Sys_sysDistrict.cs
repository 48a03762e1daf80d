using System;
using System.Collections.Generic;
using System.Data;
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

		public static IList<Sys_sysDistrict> TransDataTableToEntityList(DataTable table)
		{
			return TransDataRows<Sys_sysDistrict>(table, table == null ? null : table.Rows);
		}
	}
}
