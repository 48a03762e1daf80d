using System;
using Renrafen.CommonUtil;

namespace Renrafen.ToolBox.DbEntity
{
	public class Sys_userSortRel:BaseEntity
	{
		/// <summary>
		///Sys_userSortRel Constructor
		///</summary>
		public Sys_userSortRel()
		{
			this.entityCus=new EntityCustom("sys_userSortRel");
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
