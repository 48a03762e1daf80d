using System;
using Renrafen.CommonUtil;

namespace Renrafen.ToolBox.DbEntity
{
	public class Sys_prdPropertyRel:BaseEntity
	{
		/// <summary>
		///Sys_prdPropertyRel Constructor
		///</summary>
		public Sys_prdPropertyRel()
		{
			this.entityCus=new EntityCustom("sys_prdPropertyRel");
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
