using System;
using Renrafen.CommonUtil;

namespace Renrafen.ToolBox.DbEntity
{
	public class Tool_useHistory:BaseEntity
	{
		/// <summary>
		///Tool_useHistory Constructor
		///</summary>
		public Tool_useHistory()
		{
			this.entityCus=new EntityCustom("tool_useHistory");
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
