using System;
using Renrafen.CommonUtil;

namespace Renrafen.ToolBox.DbEntity
{
	public class Sys_sizeMappingTemplate:BaseEntity
	{
		/// <summary>
		///Sys_sizeMappingTemplate Constructor
		///</summary>
		public Sys_sizeMappingTemplate()
		{
			this.entityCus=new EntityCustom("sys_sizeMappingTemplate");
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

		public int Shopid
		{
			get
			{ 
				return DataConvert.ToInt(entityCus["shopid"]);
			}
			set
			{
				entityCus["shopid"]=value;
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

		public long Template_id
		{
			get
			{ 
				return DataConvert.ToLong(entityCus["template_id"]);
			}
			set
			{
				entityCus["template_id"]=value;
			}
		}

		public string Template_name
		{
			get
			{ 
				return DataConvert.ToString(entityCus["template_name"]);
			}
			set
			{
				entityCus["template_name"]=value;
			}
		}

		public DateTime ModifyTime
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
