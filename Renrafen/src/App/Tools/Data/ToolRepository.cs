using ConfigAccess;
using ToolDataAccess;
using Renrafen.CommonUtil;
using Renrafen.ToolBox.Common;
using Renrafen.ToolBox.DbEntity;
using Renrafen.ToolBox.Tool;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using TextEntities;
using ToolBox.Data;
using StringResources;
using Alibaba.Api;

namespace App.Tools.Data
{
	internal class ToolRepository : AppConfigBase, IToolDataAccess, Renrafen.ToolBox.Common.IDaoBase
	{
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public IList<Tool_productsInfo> GetOtherTools()
		{
			string mainCode = ToolServer.MainCode;
			string strFind = StringTable.GetString(62568);
			object[] wFilters;
			System.Data.DataTable table;
			IList<Tool_productsInfo> tools;
			string idArray;
			wFilters = new object[]
			{
				mainCode
			};
			table = CreateSession().GetDataTable(strFind, wFilters, 1, 1000000);
			tools = Tool_productsInfo.TransDataTableToEntityList(table);
			if (tools.Count <= 0)
			{
				return tools;
			}
			idArray = Tool_productsInfo.ConnectValuesWithChar(tools, StringTable.GetString(7686), 0, true);
			return GetToolsByIdArray(idArray, 5, 1, 20);
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private IList<Tool_productsInfo> GetToolsByIdArray(string idArray, int orderType, int pageIndex, int pageSize)
		{
			if (string.IsNullOrEmpty(idArray))
			{
				return new List<Tool_productsInfo>();
			}
			string sql = (StringTable.GetString(55494) + idArray + StringTable.GetString(5174));
			if (orderType == 1)
			{
				sql += (StringTable.GetString(55510));
			}
			else if (orderType == 2)
			{
				sql += (StringTable.GetString(55550));
			}
			else if (orderType == 3)
			{
				sql += (StringTable.GetString(55600));
			}
			else if (orderType == 4)
			{
				sql += (StringTable.GetString(55648));
			}
			else
			{
				sql += (StringTable.GetString(55744));
			}
			System.Data.DataTable table = CreateSession().GetDataTable<Tool_productsInfo>(sql, null);
			if (table == null || table.Rows.Count <= 0)
			{
				return new List<Tool_productsInfo>();
			}
			IList<Tool_productsInfo> result = new List<Tool_productsInfo>();
			IList<Tool_productsInfo> tools = Tool_productsInfo.TransDataTableToEntityList(table);
			int index;
			if (pageIndex < 0)
			{
				for (index = 0; index < tools.Count; index++)
				{
					if (IsListTool(tools[index]))
					{
						result.Add(tools[index]);
					}
				}
			}
			else
			{
				if (pageIndex == 0)
				{
					pageIndex = 1;
				}
				int start = ((pageIndex - 1) * pageSize);
				int end = (pageIndex * pageSize);
				int listedCount = 0;
				for (index = 0; index < tools.Count; index++)
				{
					if (IsListTool(tools[index]))
					{
						if (listedCount >= start && listedCount < end)
						{
							result.Add(tools[index]);
						}
						listedCount++;
					}
				}
			}
			return result;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private bool IsListTool(Tool_productsInfo tool)
		{
			if (tool == null)
			{
				return false;
			}
			string code = (DataConvert.ToString(tool.Code).Trim().ToUpper());
			if (code == StringTable.GetString(63344)
				|| code == StringTable.GetString(63364)
				|| code == StringTable.GetString(63388)
				|| code == StringTable.GetString(63412)
				|| code == StringTable.GetString(63436)
				|| code == StringTable.GetString(63460)
				|| code == StringTable.GetString(63482)
				|| code == StringTable.GetString(63504)
				|| code == StringTable.GetString(63524)
				|| code == StringTable.GetString(63546)
				|| code == StringTable.GetString(63572))
			{
				return false;
			}
			Dictionary<string, IList<string>> userScopes = ToolBoxDao.GetToolUserScopes();
			if (userScopes == null || userScopes.Count <= 0)
			{
				return true;
			}
			if (!userScopes.ContainsKey(tool.Code))
			{
				return true;
			}
			IList<string> userNames = userScopes[tool.Code];
			if (userNames == null || userNames.Count <= 0)
			{
				return false;
			}
			string currentUserName = (CurrentLoginUser.UserName.ToLower());
			for (int index = 0; index < userNames.Count; index++)
			{
				if (userNames[index] != null)
				{
					if (userNames[index].Trim().ToLower() == currentUserName)
					{
						return true;
					}
				}
			}
			return false;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public IList<Tool_SysInfo> GetToolSysInfo(string code)
		{
			string whereSql = StringTable.GetString(37252);
			object[] wFilters;
			wFilters = new object[1]
			{
				code
			};
			return CreateSession().GetEntityListByWhere<Tool_SysInfo>(whereSql, wFilters);
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public Tool_version GetToolVer(string code)
		{
			string whereSql = StringTable.GetString(37252);
			object[] wFilters;
			wFilters = new object[1]
			{
				code
			};
			return CreateSession().GetFristEntityByWhere<Tool_version>(whereSql, wFilters);
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void UpdateTool(Tool_productsInfo tool)
		{
			if (tool == null)
			{
				return;
			}
			CreateSession().UpdateByKey<Tool_productsInfo>(tool);
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void DeleteShop(int shopId)
		{
			Sys_shop sys_shop = new Sys_shop();
			sys_shop.Isdelete = 1;
			sys_shop.Modifydate = System.DateTime.Now;
			sys_shop.Id = shopId;
			CreateSession().UpdateByKey<Sys_shop>(sys_shop);
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public Sys_shop GetShopById(int shopId)
		{
			return CreateSession().GetEntityByKey<Sys_shop>(shopId, true);
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private int GetShopsCount()
		{
			string findSQL = StringTable.GetString(63590);
			return CreateSession().GetCount<Sys_shop>(findSQL, null, true);
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public IList<Sys_shop> GetShops()
		{
			string whereSql = StringTable.GetString(63590);
			return CreateSession().GetEntityListByWhere<Sys_shop>(whereSql, null, true);
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private string GetSysShopName(int sysId, bool isTmall)
		{
			Sys_sysInfo sys_sysInfo = Renrafen.ToolBox.Tool.ToolServer.SysData.GetSysInfoById(sysId);
			if (sys_sysInfo == null)
			{
				return StringTable.GetString(19740);
			}
			if (sysId == 1)
			{
				if (isTmall)
				{
					return StringTable.GetString(19752);
				}
				else
				{
					return StringTable.GetString(19760);
				}
			}
			else if (sysId == 2)
			{
				if (isTmall)
				{
					return StringTable.GetString(19768);
				}
				else
				{
					return StringTable.GetString(19780);
				}
			}
			return sys_sysInfo.Name;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private System.DateTime GetDateTimeNow()
		{
			return System.DateTime.Now - DefaultAlibabaClient.TIME_SPAN;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public IList<DocumentEntity> GetToolTips()
		{
			IList<DocumentEntity> tips = new List<DocumentEntity>();
			DocumentEntity tip = null;
			int shopsCount = GetShopsCount();
			if (shopsCount <= 0)
			{
				tip = new DocumentEntity();
				tip.Rank = 5;
				tip.Tags = null;
				tip.Description = StringTable.GetString(63614);
				tip.Title = StringTable.GetString(63696);
				tips.Add(tip);
			}
			else
			{
				DateTime now = GetDateTimeNow();
				IList<Sys_shop> shops = GetShops();
				for (int index = 0; index < shops.Count; index++)
				{
					bool isTmall = (shops[index].Istmall == 0) ? false : true;
					string shopName = GetSysShopName(shops[index].Sysid, isTmall);
					if (shops[index].Sysid != 12 && shops[index].OrderDeadLine <= new System.DateTime(2000, 1, 1))
					{
						tip = new DocumentEntity();
						tip.Title = StringTable.GetString(61402);
						tip.Tags = new string[]
						{
							shops[index].Id.ToString()
						};
						tip.Rank = 4;
						tip.Description = shopName + StringTable.GetString(61380) + shops[index].Username + StringTable.GetString(63714);
						tips.Add(tip);
					}
					else if (shops[index].Sysid != 12 && shops[index].OrderDeadLine <= now)
					{
						tip = new DocumentEntity();
						tip.Title = StringTable.GetString(63750);
						tip.Tags = new string[]
						{
							shops[index].Id.ToString()
						};
						tip.Rank = 4;
						tip.Description = shopName + StringTable.GetString(61380) + shops[index].Username + StringTable.GetString(63772);
						tips.Add(tip);
					}
					else if (shops[index].Sysid != 12 && (shops[index].OrderDeadLine - now).TotalDays <= 3.0)
					{
						tip = new DocumentEntity();
						tip.Title = StringTable.GetString(63750);
						tip.Tags = new string[]
						{
							shops[index].Id.ToString()
						};
						tip.Rank = 3;
						tip.Description = shopName + StringTable.GetString(61380) + shops[index].Username + StringTable.GetString(63796);
						tips.Add(tip);
					}
				}
			}
			System.Array functions = System.Enum.GetValues(typeof(Renrafen.ToolBox.Tool.FunToolEnum));
			foreach (Renrafen.ToolBox.Tool.FunToolEnum function in functions)
			{
				tip = GetFunctionTip(function);
				if (tip != null)
				{
					tips.Add(tip);
				}
			}
			return tips;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private DocumentEntity GetFunctionTip(Renrafen.ToolBox.Tool.FunToolEnum function)
		{
			DocumentEntity tip;
			try
			{
				tip = null;
			}
			catch (System.Exception ex)
			{
				Renrafen.CommonUtil.Log.WriteLog(StringTable.GetString(63824), ex);
				tip = null;
			}
			return tip;
		}
	}
}
