using ConfigAccess;
using ConfigDaos;
using Renrafen.CommonUtil;
using Renrafen.ToolBox.DbEntity;
using Renrafen.ToolBox.Common;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;

namespace ConfigStore
{
    /// <summary>
    /// 配置管理  数据库方法
    /// </summary>
    internal class ConfigDao : AppConfigBase, IConfigDao, IDaoBase
    {
      
        /// <summary>
        /// 获取用户配置
        /// </summary>
        /// <param name="repoType"></param>
        /// <param name="repoNo"></param>
        /// <returns></returns>
        public DataTable GetSysConfigData(string repoType, string repoNo)
        {
            string sql = StringResources.StringTable.s3p17td4mM(91748);
            object[] param = new object[2];
            param[0] = repoType;
            param[1] = repoNo;

            var data = this.CreateSession().GetDataTable<Sys_sysConfig>(sql, param);

            return data;

        }

        /// <summary>
        /// 查询用户配置信息
        /// </summary>
        /// <param name="repoType">配置类型</param>
        /// <param name="repoNo">配置No</param>
        /// <returns></returns>
        public Dictionary<string, string> GetUserConfigBySection(string repoType, string repoNo)
        {
            string sql = StringResources.StringTable.s3p17td4mM(91844);
            object[] param = new object[2];
            param[0] = repoType;
            param[1] = repoNo;

            var data = this.CreateSession().GetDataTable<Sys_userConfig>(sql, param);

            Dictionary<string, string> dicConfig = new Dictionary<string, string>();

            if (data == null || data.Rows.Count <= 0)
            {
                return dicConfig;
            }

            string key = string.Empty;;
            string value = string.Empty;
            for (int i = 0; i < data.Rows.Count; i++)
            {
                key = DataConvert.ToString(data.Rows[i][StringResources.StringTable.s3p17td4mM(91920)]);
                value = DataConvert.ToString(data.Rows[i][StringResources.StringTable.s3p17td4mM(52932)]);

                dicConfig[key] = value;
            }
            return dicConfig;

        }
    }
}
