using System;
using Renrafen.CommonUtil;

namespace Renrafen.ToolBox.DbEntity
{
	public class Tool_rel:BaseEntity
	{
		/// <summary>
		///Tool_rel Constructor
		///</summary>
		public Tool_rel()
		{
			this.entityCus=new EntityCustom("tool_rel");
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

		public string Reltoolcode
		{
			get
			{ 
				return DataConvert.ToString(entityCus["reltoolcode"]);
			}
			set
			{
				entityCus["reltoolcode"]=value;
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
