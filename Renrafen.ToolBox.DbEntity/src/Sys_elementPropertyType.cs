using System;
using Renrafen.CommonUtil;

namespace Renrafen.ToolBox.DbEntity
{
	public class Sys_elementPropertyType:BaseEntity
	{
		/// <summary>
		///Sys_elementPropertyType Constructor
		///</summary>
		public Sys_elementPropertyType()
		{
			this.entityCus=new EntityCustom("sys_elementPropertyType");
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
