using System;
using System.Collections.Generic;
using System.Linq;
using Renrafen.ToolBox.Common;
using Renrafen.DataUtil;
using Renrafen.CommonUtil;
using ConfigAccess;
using App.DbUpdate;

namespace DbSchemaUpdater
{
    using AppConfig = Renrafen.CommonUtil.AppConfig;

    /// <summary>
    /// 数据库操作类
    /// </summary>
    class DbUpdater : AppConfigBase, IDbUpdateDao, IDaoBase
    {        
        public void UpdateDb(IList<string> sqlList, Dictionary<string, bool> allowAllSqlFail)
        {
            UpdateDb2(CreateSession(), sqlList, allowAllSqlFail);
        }

        public void UpdateToolDb(string dbPath, IList<string> sqlList, Dictionary<string, bool> allowAllSqlFail)
        {
            Session toolSession = new Session(AppConfig.DbType, dbPath);

            UpdateDb2(toolSession, sqlList, allowAllSqlFail);
        }
        
        public void UpdateDbAllowAllSqlFail(IList<string> sqlList)
        {
            UpdateDbAllowAllSqlFail2(CreateSession(), sqlList);
        }

        public void UpdateToolDbAllowAllSqlFail(string dbPath, IList<string> sqlList)
        {
            Session toolSession = new Session(AppConfig.DbType, dbPath);

            UpdateDbAllowAllSqlFail2(toolSession, sqlList);
        }

        private void UpdateDbAllowAllSqlFail2(Session currentSession, IList<string> sqlList)
        {
            if ((sqlList == null) || (sqlList.Count <= 0) || (currentSession == null))
            {
                return;
            }

            string currentSql = null;
            try
            {
                currentSession.BeginTransaction();
                for (int i = 0; i < sqlList.Count; i++)
                {
                    currentSql = sqlList[i];

                    if (!string.IsNullOrEmpty(currentSql) &&
                                                            ((currentSql.StartsWith("create table", StringComparison.OrdinalIgnoreCase)) ||
                                                            (currentSql.StartsWith("drop table", StringComparison.OrdinalIgnoreCase)) ||
                                                            (currentSql.StartsWith("alter table", StringComparison.OrdinalIgnoreCase))))
                    {
                        continue;
                    }

                    try
                    {
                        currentSession.ExecuteNonQuery(currentSql);
                    }
                    catch (Exception ex)
                    {                        
                    }                    
                }

                currentSession.Commit();
            }
            catch (Exception ex)
            {
                currentSession.Rollback();
                Log.WriteLog(ex);
                throw ex;
            }

            currentSession.ReloadDbSchema();
        }

        private void UpdateDb2(Session currentSession, IList<string> sqlList, Dictionary<string, bool> allowAllSqlFail)
        {
            if ((sqlList == null) || (sqlList.Count <= 0) || (currentSession == null))
            {
                return;
            }

            if (allowAllSqlFail == null)
            {
                allowAllSqlFail = new Dictionary<string, bool>();
            }

            string currentSql = null;
            try
            {
                currentSession.BeginTransaction();
                for (int i = 0; i < sqlList.Count; i++)
                {
                    currentSql = sqlList[i];

                    try
                    {
                        currentSession.ExecuteNonQuery(currentSql);
                    }
                    catch (Exception ex)
                    {
                        //允许失败的SQL不中断更新
                        if (!allowAllSqlFail.ContainsKey(currentSql))
                        {
                            throw ex;
                        }
                    }
                }

                currentSession.Commit();
            }
            catch (Exception ex)
            {
                currentSession.Rollback();

                if (string.IsNullOrEmpty(currentSql))
                {
                    Log.WriteLog(ex);
                }
                else
                {
                    Log.WriteLog("更新数据库失败,SQL:" + currentSql, ex);
                }

                throw ex;
            }

            currentSession.ReloadDbSchema();
        }
    }
}
