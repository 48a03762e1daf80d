using System;
using Renrafen.CommonUtil;

namespace Renrafen.ToolBox.DbEntity
{
	public class Tool_latestUse:BaseEntity
	{
		/// <summary>
		///Tool_latestUse Constructor
		///</summary>
		public Tool_latestUse()
		{
			this.entityCus=new EntityCustom("tool_latestUse");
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

		public DateTime Latestusetime
		{
			get
			{ 
				return DataConvert.ToDateTime(entityCus["latestusetime"]);
			}
			set
			{
				entityCus["latestusetime"]=value;
			}
		}
		#endregion
	}
}
