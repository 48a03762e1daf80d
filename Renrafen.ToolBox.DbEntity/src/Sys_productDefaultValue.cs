using System;
using Renrafen.CommonUtil;

namespace Renrafen.ToolBox.DbEntity
{
	public class Sys_productDefaultValue:BaseEntity
	{
		/// <summary>
		///Sys_productDefaultValue Constructor
		///</summary>
		public Sys_productDefaultValue()
		{
			this.entityCus=new EntityCustom("sys_productDefaultValue");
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
