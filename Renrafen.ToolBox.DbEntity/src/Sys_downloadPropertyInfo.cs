using System;
using Renrafen.CommonUtil;

namespace Renrafen.ToolBox.DbEntity
{
	public class Sys_downloadPropertyInfo:BaseEntity
	{
		/// <summary>
		///Sys_downloadPropertyInfo Constructor
		///</summary>
		public Sys_downloadPropertyInfo()
		{
			this.entityCus=new EntityCustom("sys_downloadPropertyInfo");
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

		public int Sorttype
		{
			get
			{ 
				return DataConvert.ToInt(entityCus["sorttype"]);
			}
			set
			{
				entityCus["sorttype"]=value;
			}
		}

		public int Downloadstate
		{
			get
			{ 
				return DataConvert.ToInt(entityCus["downloadstate"]);
			}
			set
			{
				entityCus["downloadstate"]=value;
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

		public DateTime Latestupdatetime
		{
			get
			{ 
				return DataConvert.ToDateTime(entityCus["latestupdatetime"]);
			}
			set
			{
				entityCus["latestupdatetime"]=value;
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
