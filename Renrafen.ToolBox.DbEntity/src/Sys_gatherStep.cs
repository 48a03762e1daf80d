using System;
using Renrafen.CommonUtil;

namespace Renrafen.ToolBox.DbEntity
{
	public class Sys_gatherStep:BaseEntity
	{
		/// <summary>
		///Sys_gatherStep Constructor
		///</summary>
		public Sys_gatherStep()
		{
			this.entityCus=new EntityCustom("sys_gatherStep");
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
