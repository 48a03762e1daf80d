using System;
using Renrafen.CommonUtil;

namespace Renrafen.ToolBox.DbEntity
{
	public class Sys_sizeDetail:BaseEntity
	{
		/// <summary>
		///Sys_sizeDetail Constructor
		///</summary>
		public Sys_sizeDetail()
		{
			this.entityCus=new EntityCustom("sys_sizeDetail");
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
