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
		
		/// <summary>
		/// 用户分类映射的配置组、"已按最新时间清空过"标志及其值（BaseDataSyncWorker.UpdateUserSortMapping）
		/// </summary>
		public const string GROUP = "UserSortMapping";
		public const string SORT_MAPPING_NEWEST_TIME_UPDATED_FLAG = "SortMappingNewestTimeUpdated";
		public const string CURRENT_LOGIN_USER_ID = "CurrentLoginUserId";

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
