using System;
using System.Collections.Generic;
using System.Data;
using ConfigAccess;
using ToolSortDao;
using ToolBox.Data;
using Renrafen.ToolBox.Common;
using Renrafen.ToolBox.DbEntity;
using Renrafen.CommonUtil;
using Renrafen.DataUtil;
using ToolCatalog;

namespace ToolCatalog
{
    using AppConfig = Renrafen.CommonUtil.AppConfig;

    class ToolDao2 : AppConfigBase, IToolSortDao, IDaoBase
    {
        #region 属性
        private string _mainSort = null;
        private string MainSort
        {
            get
            {
                if (string.IsNullOrEmpty(_mainSort))
                {
                    _mainSort = AppConfig.GetConfig("SzgSysConfig", "MainSort", "stsbq");
                }
                return _mainSort;
            }
        }
        #endregion

        #region IToolSortDao 成员

        /// <summary>
        /// 获取工具分类
        /// </summary>
        public IList<Tool_sort> GetToolSortList()
        {
            string sMainSort = MainSort;
            string sql = "select * from Tool_sort where SingleCode=? or SingleCode is null order by OrderNum";
            return CreateSession().GetEntityListByWhere<Tool_sort>(sql, new object[] { sMainSort });
        }

        /// <summary>
        /// 获取所有系统类型集
        /// </summary>
        public IList<Sys_sysInfo> GetSysList()
        {
            return CreateSession().GetEntityListByWhere<Sys_sysInfo>("select * from Sys_sysInfo", null);
        }

        /// <summary>
        /// 查找所有有效的小组件
        /// </summary>
        public int FindAllToolCount(out int groupCount)
        {
            //组装查询
            string sMainSort = this.MainSort;
            string sql = "select count(*) from Tool_productsInfo where (SungleCode=? or SungleCode is null)";
            int count = this.CreateSession().GetCount(sql, new object[] { sMainSort });
            groupCount = GetPageCount(count);
            return count;
        }
        /// <summary>
        /// 查找有效的小组件列表(分页)
        /// </summary>
        private IList<Tool_productsInfo> FindToolByPage(string strSorts,int type,int iPage)
        {
            return FindToolByPage(strSorts, null, null, type, iPage);
        }
        private IList<Tool_productsInfo> FindToolByPage(string strSorts, string toolFilter, object[] filterParams, int type, int iPage)
        {
            if (string.IsNullOrEmpty(strSorts))
            {
                return new List<Tool_productsInfo>();
            }
            string sqlFindTool = "select * from Tool_productsInfo where Sort in (" + strSorts + ") " + toolFilter + " ";
            //推荐
            if (type == 1)
            {
                sqlFindTool += "order by OrderNum1 desc";
            }
            //火热
            else if (type == 2)
            {
                sqlFindTool += "order by CountNum desc";
            }
            //最新
            else if (type == 3)
            {
                sqlFindTool += "order by Modifytime desc";
            }
            //付费
            else if (type == 4)
            {
                sqlFindTool += "order by Price desc";
            }
            else
            {
                sqlFindTool += "order by OrderNum";
            }

            DataTable dt = this.CreateSession().GetDataTable(sqlFindTool, filterParams);
            if (dt == null || dt.Rows.Count <= 0)
            {
                return new List<Tool_productsInfo>();
            }

            IList<Tool_productsInfo> lstTools = new List<Tool_productsInfo>();
            //查所有
            IList<Tool_productsInfo> lstAllTool = Tool_productsInfo.TransDataTableToEntityList(dt);
            if (iPage < 0)
            {
                for (int i = 0; i < lstAllTool.Count; i++)
                {
                    if (AddLimit(lstAllTool[i]))
                    {
                        lstTools.Add(lstAllTool[i]);
                    }
                }
            }
            else
            {
                if (iPage == 0)
                {
                    iPage = 1;
                }
                int iBegin = (iPage - 1) * this.PageSize;
                int iEnd = iPage * this.PageSize;
                //获取指定页的工具列表
                int index = 0;
                for (int i = 0; i < lstAllTool.Count; i++)
                {
                    if (!AddLimit(lstAllTool[i]))
                    {
                        continue;
                    }
                    if (index >= iBegin && index < iEnd)
                    {
                        lstTools.Add(lstAllTool[i]);
                    }
                    ++index;
                }
            }
            return lstTools;
        }

        /// <summary>
        /// 是否有权限添加（存在有效期，或有效期内有限制登陆账户）
        /// </summary>
        private bool AddLimit(Tool_productsInfo p)
        {
            if (p == null)
            {
                return false;
            }
            Dictionary<string, IList<string>> _UsableToolsInfo = ToolBoxDao.GetToolUserScopes();
            if (_UsableToolsInfo == null || _UsableToolsInfo.Count <= 0)
            {
                return true;//未设定具体的权限小组件名单
            }
            if (!_UsableToolsInfo.ContainsKey(p.Code))
            {
                return true;//肯定没有添加进权限
            }
            IList<string> accounts = _UsableToolsInfo[p.Code];
            if (accounts == null || accounts.Count <= 0)
            {
                return false;//添加了权限，但有效账户名单为空
            }
            //比对当前账户是否存在权限名单中
            string currentUserName = Renrafen.ToolBox.Common.CurrentLoginUser.UserName.ToLower();
            for (int i = 0; i < accounts.Count; i++)
            {
                if (accounts[i] == null)
                {
                    continue;
                }
                if (accounts[i].Trim().ToLower() == currentUserName)
                {
                    return true;
                }
            }
            return false;//有权限名单，但不存在当前工号中
        }

        /// <summary>
        /// 查找有效的小组件列表(不分页)
        /// </summary>
        public IList<Tool_productsInfo> FindAllToolNoPage(int type)
        {
            return FindAllTool(-1, type);
        }
        /// <summary>
        /// 查找有效的小组件列表(分页)
        /// </summary>
        public IList<Tool_productsInfo> FindAllTool(int iPage,int type)
        {
            if (iPage == 0)
            {
                iPage = 1;
            }
            //组装查询
            string sMainSort = this.MainSort;
            string sqlFind= "select SortCode from Tool_productSort where ToolCode in(select Code from Tool_productsInfo where (SungleCode=? or SungleCode is null))";
            DataTable dt = null;
            Session session = this.CreateSession();
            dt=session.GetDataTable(sqlFind,new object[] { sMainSort },1,1000000);
            IList<Tool_productsInfo> lst=Tool_productsInfo.TransDataTableToEntityList(dt);
            if (lst.Count <= 0)
            {
                return lst;
            }
            string strSorts = Tool_productsInfo.ConnectValuesWithChar(lst, "SortCode", WrapCharType.SingleQuote, true);
            return FindToolByPage(strSorts, " and (SungleCode=? or SungleCode is null) ", new object[] { sMainSort }, type, iPage);
        }

        /// <summary>
        /// 查找组件数量（根据关键词）
        /// </summary>
        public int FindToolCount(string searchKey, int singleCode, string sort, out int groupCount)
        {
            //组装查询
            string sMainSort = this.MainSort;
            List<object> lstParams = new List<object>();
            lstParams.Add(sMainSort);
            string sql = "select count(*) from Tool_productsInfo where (SungleCode=? or SungleCode is null) ";
            if (singleCode == -1)
            {
                sql += " and (SungleCode is null) ";
            }
            else if (singleCode > 0)
            {
                sql += " and (SungleCode = " + singleCode + ") ";
            }
            sql += " and (Visible=1) and ((PublishStatus=1) or (PublishStatus is null)) ";
            if (!string.IsNullOrEmpty(sort))
            {
                sql = sql + " and Sort=? ";
                lstParams.Add(sort);
            }
            if (!string.IsNullOrEmpty(searchKey))
            {
                string likeKey = "%" + searchKey + "%";
                sql = sql + " and ((Name like ?) or (ShortName like ?) or (spell like ?) or (ShortSpell like ?) or SpellArray like ?)";
                for (int i = 0; i < 5; i++)
                {
                    lstParams.Add(likeKey);
                }
            }
            object[] objParams = lstParams.ToArray();
            int count = this.CreateSession().GetCount(sql, objParams);
            groupCount = GetPageCount(count);
            return count;
        }

        /// <summary>
        /// 查找组件列表(根据关键词，不分页)
        /// </summary>
        public IList<Tool_productsInfo> FindToolNoPage(string searchKey, int singleCode, string sort,int type)
        {
            return FindTool(searchKey,singleCode,sort,-1,type);
        }
        /// <summary>
        /// 查找组件列表(根据关键词，分页)
        /// </summary>
        public IList<Tool_productsInfo> FindTool(string searchKey,int singleCode, string sort, int iPage,int type)
        {
            //组装查询
            string sMainSort = this.MainSort;
            List<object> lstParams = new List<object>();
            lstParams.Add(sMainSort);
            string sqlFind = "select distinct SortCode from Tool_productSort where ToolCode in (select Code from Tool_productsInfo where (SungleCode=? or SungleCode is null) ";
            if (singleCode == -1)
            {
                sqlFind += " and (SungleCode is null) ";
            }
            else if (singleCode > 0)
            {
                sqlFind += " and (SungleCode = " + singleCode + ") ";
            }
            sqlFind += " and (Visible=1) and ((PublishStatus=1) or (PublishStatus is null)) ";
            if (!string.IsNullOrEmpty(sort))
            {
                sqlFind = sqlFind + " and Sort=? ";
                lstParams.Add(sort);
            }
            if (!string.IsNullOrEmpty(searchKey))
            {
                string likeKey = "%" + searchKey + "%";
                sqlFind = sqlFind + " and ((Name like ?) or (ShortName like ?) or (spell like ?) or (ShortSpell like ?) or SpellArray like ?) ";
                for (int i = 0; i < 5; i++)
                {
                    lstParams.Add(likeKey);
                }
            }
            string toolFilter = " and " + sqlFind.Substring(sqlFind.IndexOf(" where (SungleCode") + 7);
            sqlFind += ") and Visible=1 ";
                
            object[] objParams = lstParams.ToArray();
            DataTable dt = null;
            Session session = this.CreateSession();
            dt = session.GetDataTable(sqlFind, objParams, 1, 100000);
            IList<Tool_productsInfo> lst = Tool_productsInfo.TransDataTableToEntityList(dt);
            if (lst.Count <= 0)
            {
                return lst;
            }
            string strSorts = Tool_productsInfo.ConnectValuesWithChar(lst, "SortCode", WrapCharType.SingleQuote, true);
            return FindToolByPage(strSorts, toolFilter, objParams, type, iPage);
        }

        /// <summary>
        /// 查找指定工具的所属系统类型
        /// </summary>
        public IList<Tool_SysInfo> GetToolSysInfo(string toolCode)
        {
            string sql = "select * from Tool_SysInfo where ToolCode=?";
            return this.CreateSession().GetEntityListByWhere<Tool_SysInfo>(sql, new object[]{toolCode});
        }


        /// <summary>
        /// 查找指定工具版本
        /// </summary>
        public Tool_version GetToolVer(string toolCode)
        {
            string sql = "select * from Tool_version where ToolCode=?";
            return this.CreateSession().GetFristEntityByWhere<Tool_version>(sql, new object[] { toolCode });
        }


        /// <summary>
        /// 保存工具更新
        /// </summary>
        /// <param name="newTool">要更新的工具</param>
        public void UpdateTool(Tool_productsInfo newTool)
        {
            if (newTool == null)
            {
                return;
            }
            this.CreateSession().UpdateByKey<Tool_productsInfo>(newTool);
        }
        #endregion
    }
}
