using System;
using Renrafen.CommonUtil;

namespace Renrafen.ToolBox.DbEntity
{
	public class Sys_sortHtml:BaseEntity
	{
		/// <summary>
		///Sys_sortHtml Constructor
		///</summary>
		public Sys_sortHtml()
		{
			this.entityCus=new EntityCustom("sys_sortHtml");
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

		public int Sortid
		{
			get
			{ 
				return DataConvert.ToInt(entityCus["sortid"]);
			}
			set
			{
				entityCus["sortid"]=value;
			}
		}

		public int Updatestate
		{
			get
			{ 
				return DataConvert.ToInt(entityCus["updatestate"]);
			}
			set
			{
				entityCus["updatestate"]=value;
			}
		}

		public DateTime Modifytime
		{
			get
			{ 
				return DataConvert.ToDateTime(entityCus["modifytime"]);
			}
			set
			{
				entityCus["modifytime"]=value;
			}
		}
		#endregion
	}
}
