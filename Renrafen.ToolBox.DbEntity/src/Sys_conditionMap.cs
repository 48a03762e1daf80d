using System;
using Renrafen.CommonUtil;

namespace Renrafen.ToolBox.DbEntity
{
	public class Sys_conditionMap:BaseEntity
	{
		/// <summary>
		///Sys_conditionMap Constructor
		///</summary>
		public Sys_conditionMap()
		{
			this.entityCus=new EntityCustom("sys_conditionMap");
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
