using System;
using Renrafen.CommonUtil;

namespace Renrafen.ToolBox.DbEntity
{
	public class Tool_Often:BaseEntity
	{
		/// <summary>
		///Tool_Often Constructor
		///</summary>
		public Tool_Often()
		{
			this.entityCus=new EntityCustom("tool_Often");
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

		public int Productid
		{
			get
			{ 
				return DataConvert.ToInt(entityCus["productid"]);
			}
			set
			{
				entityCus["productid"]=value;
			}
		}
		#endregion
	}
}
