using System;
using Renrafen.CommonUtil;

namespace Renrafen.ToolBox.DbEntity
{
	public class Sys_sysPropertyValue:BaseEntity
	{
		/// <summary>
		///Sys_sysPropertyValue Constructor
		///</summary>
		public Sys_sysPropertyValue()
		{
			this.entityCus=new EntityCustom("sys_sysPropertyValue");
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

		public int Propertyid
		{
			get
			{ 
				return DataConvert.ToInt(entityCus["propertyid"]);
			}
			set
			{
				entityCus["propertyid"]=value;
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

		public string Value
		{
			get
			{ 
				return DataConvert.ToString(entityCus["value"]);
			}
			set
			{
				entityCus["value"]=value;
			}
		}

		public int Del
		{
			get
			{ 
				return DataConvert.ToInt(entityCus["del"]);
			}
			set
			{
				entityCus["del"]=value;
			}
		}
		#endregion
	}
}
