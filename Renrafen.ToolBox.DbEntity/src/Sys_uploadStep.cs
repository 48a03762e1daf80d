using System;
using Renrafen.CommonUtil;

namespace Renrafen.ToolBox.DbEntity
{
	public class Sys_uploadStep:BaseEntity
	{
		/// <summary>
		///Sys_uploadStep Constructor
		///</summary>
		public Sys_uploadStep()
		{
			this.entityCus=new EntityCustom("sys_uploadStep");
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
