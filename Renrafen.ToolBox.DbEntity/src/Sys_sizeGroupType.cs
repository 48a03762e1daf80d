using System;
using Renrafen.CommonUtil;

namespace Renrafen.ToolBox.DbEntity
{
	public class Sys_sizeGroupType:BaseEntity
	{
		/// <summary>
		///Sys_sizeGroupType Constructor
		///</summary>
		public Sys_sizeGroupType()
		{
			this.entityCus=new EntityCustom("sys_sizeGroupType");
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
