using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Renrafen.ToolBox.Common;
using Renrafen.ToolBox.DbEntity;
using Renrafen.ToolBox.Tool;
using Renrafen.CommonUtil;
using Renrafen.DataUtil;
using System.Runtime.CompilerServices;

namespace ConfigAccess
{
	using AppConfig = Renrafen.CommonUtil.AppConfig;
	internal class AppConfigBase
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected Session CreateSession()
		{
			return new Session();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected string GetFirstConfig()
		{
			if (string.IsNullOrEmpty(this.firstConfig))
			{
				this.firstConfig = AppConfig.GetConfig("AlibabaSetting", "AlibabaPreSize", "28");
			}
			return this.firstConfig;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected string GetSecondConfig()
		{
			if (string.IsNullOrEmpty(this.secondConfig))
			{
				this.secondConfig = AppConfig.GetConfig("AlibabaSetting", "AlibabaPictureSize", "220");
			}
			return this.secondConfig;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected string GetThirdConfig()
		{
			if (string.IsNullOrEmpty(this.thirdConfig))
			{
				this.thirdConfig = AppConfig.GetConfig("AlibabaSetting", "PDDPreSize", "8");
			}
			return this.thirdConfig;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected string GetFourthConfig()
		{
			if (string.IsNullOrEmpty(this.fourthConfig))
			{
				this.fourthConfig = AppConfig.GetConfig("AlibabaSetting", "PddPictureSize", "100");
			}
			return this.fourthConfig;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected string GetFifthConfig()
		{
			if (string.IsNullOrEmpty(this.fifthConfig))
			{
				this.fifthConfig = AppConfig.GetConfig("AlibabaSetting", "JxhySearchPictureSize", "120");
			}
			return this.fifthConfig;
		}

		protected int PageSize
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				if (this.pageSize <= 0)
				{
					this.pageSize = DataConvert.ToInt(AppConfig.GetConfig("SearchSetting", "SearchPageSize", "15"));
					if (this.pageSize <= 0)
					{
						this.pageSize = 15;
					}
				}
				return this.pageSize;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected int GetPageCount(int totalCount)
		{
			int result = 0;
			if (totalCount % this.PageSize == 0)
			{
				result = totalCount / this.PageSize;
			}
			else
			{
				result = totalCount / this.PageSize + 1;
			}
			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public Tool_productsInfo GetToolByCode(string code)
		{
			IList<Tool_productsInfo> tools = this.CreateSession().GetEntityListByWhere<Tool_productsInfo>("Code=?", new object[]
			{
				code
			});
			if (tools == null || tools.Count <= 0)
			{
				return null;
			}
			return tools[0];
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected DataTable CloneTableWithRow(DataTable table, DataRow row)
		{
			DataRow[] rows = null;
			if (row != null)
			{
				rows = new DataRow[]
				{
					row
				};
			}
			return this.CloneTableWithRows(table, rows);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected DataTable CloneTableWithRows(DataTable table, DataRow[] rows)
		{
			if (table == null)
			{
				return new DataTable();
			}
			DataTable dataTable = table.Clone();
			if (rows == null || rows.Length <= 0)
			{
				return dataTable;
			}
			for (int i = 0; i < rows.Length; i++)
			{
				DataRow dataRow = dataTable.NewRow();
				dataRow.ItemArray = rows[i].ItemArray;
				dataTable.Rows.Add(dataRow);
			}
			return dataTable;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public string GetSysConfig(string sectionGroup, string sectionName, string configKey, string defaultValue)
		{
			string where = "Sectiongroup=? and Sectionname=? and Configkey=?";
			object[] args = new object[]
			{
				sectionGroup,
				sectionName,
				configKey
			};
			Sys_sysConfig sys_sysConfig = this.CreateSession().GetFristEntityByWhere<Sys_sysConfig>(where, args);
			if (sys_sysConfig == null)
			{
				return defaultValue;
			}
			return sys_sysConfig.Configvalue;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public string GetUserConfig(string sectionGroup, string sectionName, string configKey, string defaultValue)
		{
			Session session = this.CreateSession();
			string text = CurrentLoginUser.UserName;
			string where = "Sectiongroup=? and Sectionname=? and Configkey=?";
			object[] args = new object[]
			{
				sectionGroup,
				sectionName,
				configKey
			};
			Sys_userConfig sys_userConfig = session.GetFristEntityByWhere<Sys_userConfig>(where, args);
			if (sys_userConfig == null)
			{
				sys_userConfig = new Sys_userConfig();
				sys_userConfig.Sectiongroup = sectionGroup;
				sys_userConfig.Sectionname = sectionName;
				sys_userConfig.Configkey = configKey;
				sys_userConfig.Configvalue = defaultValue;
				sys_userConfig.Sszgusername = text;
				session.Insert<Sys_userConfig>(sys_userConfig);
				return defaultValue;
			}
			return sys_userConfig.Configvalue;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SetUserConfig(string sectionGroup, string sectionName, string configKey, string value)
		{
			if (string.IsNullOrEmpty(sectionGroup) || string.IsNullOrEmpty(sectionName) || string.IsNullOrEmpty(configKey))
			{
				return;
			}
			Session session = this.CreateSession();
			string text = CurrentLoginUser.UserName;
			string where = "Sectiongroup=? and Sectionname=? and Configkey=?";
			object[] args = new object[]
			{
				sectionGroup,
				sectionName,
				configKey
			};
			Sys_userConfig sys_userConfig = session.GetFristEntityByWhere<Sys_userConfig>(where, args);
			if (sys_userConfig == null)
			{
				sys_userConfig = new Sys_userConfig();
				sys_userConfig.Sectiongroup = sectionGroup;
				sys_userConfig.Sectionname = sectionName;
				sys_userConfig.Configkey = configKey;
				sys_userConfig.Configvalue = value;
				sys_userConfig.Sszgusername = text;
				session.Insert<Sys_userConfig>(sys_userConfig);
				return;
			}
			sys_userConfig.Configvalue = value;
			session.UpdateByKey<Sys_userConfig>(sys_userConfig);
		}

		/// <summary>
		/// 拼多多助理登录接口的域名
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected string GetApiContext()
		{
			return AppConfig.GetConfig("Url", "Host", "/Api");
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public AppConfigBase()
		{
			this.firstConfig = null;
			this.secondConfig = null;
			this.thirdConfig = null;
			this.fourthConfig = null;
			this.fifthConfig = null;
			this.pageSize = 0;
		}

		private string firstConfig;

		private string secondConfig;

		private string thirdConfig;

		private string fourthConfig;

		private string fifthConfig;

		private int pageSize;
	}
}
