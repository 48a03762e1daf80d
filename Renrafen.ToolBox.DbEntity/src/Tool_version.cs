using System;
using Renrafen.CommonUtil;

namespace Renrafen.ToolBox.DbEntity
{
	public class Tool_version:BaseEntity
	{
		/// <summary>
		///Tool_version Constructor
		///</summary>
		public Tool_version()
		{
			this.entityCus=new EntityCustom("tool_version");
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

		public string Curver
		{
			get
			{ 
				return DataConvert.ToString(entityCus["curver"]);
			}
			set
			{
				entityCus["curver"]=value;
			}
		}

		public string Lastver
		{
			get
			{ 
				return DataConvert.ToString(entityCus["lastver"]);
			}
			set
			{
				entityCus["lastver"]=value;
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
