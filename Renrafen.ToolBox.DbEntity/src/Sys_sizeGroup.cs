using System;
using Renrafen.CommonUtil;

namespace Renrafen.ToolBox.DbEntity
{
	public class Sys_sizeGroup:BaseEntity
	{
		/// <summary>
		///Sys_sizeGroup Constructor
		///</summary>
		public Sys_sizeGroup()
		{
			this.entityCus=new EntityCustom("sys_sizeGroup");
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
