using System;
using Renrafen.CommonUtil;

namespace Renrafen.ToolBox.DbEntity
{
	public class User_config:BaseEntity
	{
		/// <summary>
		///User_config Constructor
		///</summary>
		public User_config()
		{
			this.entityCus=new EntityCustom("user_config");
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
		#endregion
	}
}
