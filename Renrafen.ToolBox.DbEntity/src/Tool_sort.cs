using System;
using Renrafen.CommonUtil;

namespace Renrafen.ToolBox.DbEntity
{
	public class Tool_sort:BaseEntity
	{
		/// <summary>
		///Tool_sort Constructor
		///</summary>
		public Tool_sort()
		{
			this.entityCus=new EntityCustom("tool_sort");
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

		public string Code
		{
			get
			{ 
				return DataConvert.ToString(entityCus["code"]);
			}
			set
			{
				entityCus["code"]=value;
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

		public string Parentcode
		{
			get
			{ 
				return DataConvert.ToString(entityCus["parentcode"]);
			}
			set
			{
				entityCus["parentcode"]=value;
			}
		}

		public int Parentid
		{
			get
			{ 
				return DataConvert.ToInt(entityCus["parentid"]);
			}
			set
			{
				entityCus["parentid"]=value;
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
