using System;
using Renrafen.CommonUtil;

namespace Renrafen.ToolBox.DbEntity
{
	public class Sys_msgRead:BaseEntity
	{
		/// <summary>
		///Sys_msgRead Constructor
		///</summary>
		public Sys_msgRead()
		{
			this.entityCus=new EntityCustom("sys_msgRead");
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

		public int Msgid
		{
			get
			{ 
				return DataConvert.ToInt(entityCus["msgid"]);
			}
			set
			{
				entityCus["msgid"]=value;
			}
		}
		#endregion
	}
}
