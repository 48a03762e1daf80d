using System;
using Renrafen.CommonUtil;

namespace Renrafen.ToolBox.DbEntity
{
	public class Sys_userConfig:BaseEntity
	{
		/// <summary>
		///Sys_userConfig Constructor
		///</summary>
		public Sys_userConfig()
		{
			this.entityCus=new EntityCustom("sys_userConfig");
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

		public string Sszgusername
		{
			get
			{ 
				return DataConvert.ToString(entityCus["sszgusername"]);
			}
			set
			{
				entityCus["sszgusername"]=value;
			}
		}

		public string Sectiongroup
		{
			get
			{ 
				return DataConvert.ToString(entityCus["sectiongroup"]);
			}
			set
			{
				entityCus["sectiongroup"]=value;
			}
		}

		public string Sectionname
		{
			get
			{ 
				return DataConvert.ToString(entityCus["sectionname"]);
			}
			set
			{
				entityCus["sectionname"]=value;
			}
		}

		public string Configkey
		{
			get
			{ 
				return DataConvert.ToString(entityCus["configkey"]);
			}
			set
			{
				entityCus["configkey"]=value;
			}
		}

		public string Configvalue
		{
			get
			{ 
				return DataConvert.ToString(entityCus["configvalue"]);
			}
			set
			{
				entityCus["configvalue"]=value;
			}
		}
		#endregion
	}
}
