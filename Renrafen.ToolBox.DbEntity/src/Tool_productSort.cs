using System;
using Renrafen.CommonUtil;

namespace Renrafen.ToolBox.DbEntity
{
	public class Tool_productSort:BaseEntity
	{
		/// <summary>
		///Tool_productSort Constructor
		///</summary>
		public Tool_productSort()
		{
			this.entityCus=new EntityCustom("tool_productSort");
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

		public string Productcode
		{
			get
			{ 
				return DataConvert.ToString(entityCus["productcode"]);
			}
			set
			{
				entityCus["productcode"]=value;
			}
		}

		public string Sortcode
		{
			get
			{ 
				return DataConvert.ToString(entityCus["sortcode"]);
			}
			set
			{
				entityCus["sortcode"]=value;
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
