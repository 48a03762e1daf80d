using System;
using Renrafen.CommonUtil;

namespace Renrafen.ToolBox.DbEntity
{
	public class Tool_SysInfo:BaseEntity
	{
		/// <summary>
		///Tool_SysInfo Constructor
		///</summary>
		public Tool_SysInfo()
		{
			this.entityCus=new EntityCustom("tool_SysInfo");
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

		public string Toolcode
		{
			get
			{ 
				return DataConvert.ToString(entityCus["toolcode"]);
			}
			set
			{
				entityCus["toolcode"]=value;
			}
		}

		public string Toolname
		{
			get
			{ 
				return DataConvert.ToString(entityCus["toolname"]);
			}
			set
			{
				entityCus["toolname"]=value;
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
