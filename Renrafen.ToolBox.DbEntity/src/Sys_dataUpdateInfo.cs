using System;
using Renrafen.CommonUtil;

namespace Renrafen.ToolBox.DbEntity
{
	public class Sys_dataUpdateInfo:BaseEntity
	{
		/// <summary>
		///Sys_dataUpdateInfo Constructor
		///</summary>
		public Sys_dataUpdateInfo()
		{
			this.entityCus=new EntityCustom("sys_dataUpdateInfo");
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

		public int Datatype
		{
			get
			{ 
				return DataConvert.ToInt(entityCus["datatype"]);
			}
			set
			{
				entityCus["datatype"]=value;
			}
		}

		public string Tablename
		{
			get
			{ 
				return DataConvert.ToString(entityCus["tablename"]);
			}
			set
			{
				entityCus["tablename"]=value;
			}
		}

		public DateTime Updatetime
		{
			get
			{ 
				return DataConvert.ToDateTime(entityCus["updatetime"]);
			}
			set
			{
				entityCus["updatetime"]=value;
			}
		}
		#endregion
	}
}
