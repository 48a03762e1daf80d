namespace ToolDaos
{
    using Renrafen.ApiClient;
    using Renrafen.ApiClient.Request.ErrorInfo;
    using Renrafen.ApiClient.Response.ErrorInfo;
    using Renrafen.CommonUtil;
    using Renrafen.ToolBox.Common;
    using Renrafen.ToolBox.DbEntity;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using ToolDaos;
    using ConfigAccess;

    internal class ToolDao2 : AppConfigBase, ToolDaos.IToolDao, IDaoBase
    {
        #region 成员
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void UploadErrInfo( string errMsg )
        {
            string apiServerUrl = AppConfig.GetConfig("0xzgvip.com.config", "CenterService", "URL");
            AddUserErrorLogRequest req = new AddUserErrorLogRequest(apiServerUrl);
            req.ErrorInfo = errMsg;
            req.ErrorTime = DateTime.Now;
            req.Sequence = CurrentLoginUser.Sequence;
            AddUserErrorLogResponse rep = req.GetResponse();

            if (rep == null)
            {
                Log.WriteLog("提交访问中心异常日记，返回值为null，请检查log文件夹日记。");
                return;
            }

            if (rep.IsError)
            {
                Log.WriteLog("提交服务器异常日记失败： " + rep.ErrorMessage + " 代码： " + rep.ErrorCode + "%' ");
                return;
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public Tool_latestUse GetLatestUseTool()
        {
            string sql = @"
                            SELECT TOP 1 * 
                                from Tool_latestUse where isdelete = 0 ORDER BY id desc 
                            ";
            return CreateSession().GetFristEntityByWhere<Tool_latestUse>(sql, null);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public IList<Tool_productsInfo> GetAllClientTool()
        {
             string cfgValue = AppConfig.GetConfig("0xzgvip.com.config", "SysInfo", "PDDZHULI_TOOLSBOX");
            string getServerToolsSql = @"select type from Client_level where typeValue=0 and 
if_dels_id = @0 ";
            object[] sqlArgs = new object[] { cfgValue };

            DataTable clientTpeDt = CreateSession().GetDataTable(getServerToolsSql,sqlArgs,1,1000000);
            IList<Tool_productsInfo> nameList = Tool_productsInfo.TransDataTableToEntityList(clientTpeDt);

            if (nameList.Count <= 0)
            {
                return nameList;
            }

            string haveProducts = Tool_productsInfo.ConnectValuesWithChar(nameList, "type", WrapCharType.WithoutWrap, true);
            if (string.IsNullOrEmpty(haveProducts))
            {
                return new List<Tool_productsInfo>();
            }
            string productSql = @" select * from Tool_productsInfo where Onlineproducts like @0 ";

            return CreateSession().GetEntityListByWhere<Tool_productsInfo>(productSql, new object[] { "%" + haveProducts + "%" });
        }
        #endregion
    }
}
