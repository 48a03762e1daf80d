using System;
using Renrafen.CommonUtil;

namespace Renrafen.ToolBox.DbEntity
{
	public class Sys_enumitemRel:BaseEntity
	{
		/// <summary>
		///Sys_enumitemRel Constructor
		///</summary>
		public Sys_enumitemRel()
		{
			this.entityCus=new EntityCustom("sys_enumitemRel");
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
