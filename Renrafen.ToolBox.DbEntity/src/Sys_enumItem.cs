using System;
using Renrafen.CommonUtil;

namespace Renrafen.ToolBox.DbEntity
{
	public class Sys_enumItem:BaseEntity
	{
		/// <summary>
		///Sys_enumItem Constructor
		///</summary>
		public Sys_enumItem()
		{
			this.entityCus=new EntityCustom("sys_enumItem");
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
