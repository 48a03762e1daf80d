using System;
using Renrafen.CommonUtil;

namespace Renrafen.ToolBox.DbEntity
{
	public class Sys_sysProperty:BaseEntity
	{
		/// <summary>
		///Sys_sysProperty Constructor
		///</summary>
		public Sys_sysProperty()
		{
			this.entityCus=new EntityCustom("sys_sysProperty");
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

		public int Sysid
		{
			get
			{ 
				return DataConvert.ToInt(entityCus["sysid"]);
			}
			set
			{
				entityCus["sysid"]=value;
			}
		}

		public string Name
		{
			get
			{ 
				return DataConvert.ToString(entityCus["name"]);
			}
			set
			{
				entityCus["name"]=value;
			}
		}

		public int Levels
		{
			get
			{ 
				return DataConvert.ToInt(entityCus["levels"]);
			}
			set
			{
				entityCus["levels"]=value;
			}
		}

		public int Valuetype
		{
			get
			{ 
				return DataConvert.ToInt(entityCus["valuetype"]);
			}
			set
			{
				entityCus["valuetype"]=value;
			}
		}

		public bool Issellpro
		{
			get
			{ 
				return DataConvert.ToBoolean(entityCus["issellpro"]);
			}
			set
			{
				entityCus["issellpro"]=value;
			}
		}
		#endregion
	}
}
