using System;
using Renrafen.CommonUtil;

namespace Renrafen.ToolBox.DbEntity
{
	public class Sys_uploadOperate:BaseEntity
	{
		/// <summary>
		///Sys_uploadOperate Constructor
		///</summary>
		public Sys_uploadOperate()
		{
			this.entityCus=new EntityCustom("sys_uploadOperate");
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
