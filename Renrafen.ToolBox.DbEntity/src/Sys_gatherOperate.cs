using System;
using Renrafen.CommonUtil;

namespace Renrafen.ToolBox.DbEntity
{
	public class Sys_gatherOperate:BaseEntity
	{
		/// <summary>
		///Sys_gatherOperate Constructor
		///</summary>
		public Sys_gatherOperate()
		{
			this.entityCus=new EntityCustom("sys_gatherOperate");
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
