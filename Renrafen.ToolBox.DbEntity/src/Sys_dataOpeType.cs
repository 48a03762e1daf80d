using System;
using Renrafen.CommonUtil;

namespace Renrafen.ToolBox.DbEntity
{
	public class Sys_dataOpeType:BaseEntity
	{
		/// <summary>
		///Sys_dataOpeType Constructor
		///</summary>
		public Sys_dataOpeType()
		{
			this.entityCus=new EntityCustom("sys_dataOpeType");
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
