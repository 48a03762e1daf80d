using System;
using System.Data;
using StringTable = StringResources.StringTable;
using Top.Api;

namespace TopApi
{
    partial class TopApiClient : DefaultTopClient
    {
        private DataTable errorCodeTable = null;
        private ConfigDaos.IConfigDao configDao = null;

        internal TopApiClient(string serverUrl, string appKey, string appSecret, string format, string customeConfig)
            : base(serverUrl, appKey, appSecret, format)
        {
            InitConfig(customeConfig);
            configDao = Renrafen.ToolBox.Common.ObjectGetter.GetDao<ConfigDaos.IConfigDao>();
        }
        internal TopApiClient(string serverUrl, string appKey, string appSecret, string format, string customeConfig, string baseOption)
            : base(serverUrl, appKey, appSecret, format, baseOption)
        {
            InitConfig(customeConfig);
            configDao = Renrafen.ToolBox.Common.ObjectGetter.GetDao<ConfigDaos.IConfigDao>();
        }
        private string customConfig = null;
        /// <summary>
        /// Runs in both constructors, before configDao is assigned.
        /// </summary>
        private void InitConfig(string customeConfig)
        {
            SetCustomConfig(customeConfig);
            // A page size of zero or less falls back to 3.
            if (GetPageSize() <= 0)
            {
                SetPageSize(3);
            }
        }
        public T ExecuteRequest<T>(ITopRequest<T> request) where T : TopResponse
        {
            return ExecuteCore(request, null, 0);
        }
        private T ExecuteWithSession<T>(ITopRequest<T> request, string accessToken) where T : TopResponse
        {
            return ExecuteCore(request, accessToken, 0);
        }
        private System.Data.DataTable GetErrorCodeTable()
        {
            // Loaded lazily and cached. A null result is not cached, so the lookup repeats on the
            // next call.
            if (errorCodeTable == null)
            {
                errorCodeTable = configDao.GetSysConfigData(StringTable.s3p17td4mM(52884), StringTable.s3p17td4mM(39442));
            }
            return errorCodeTable;
        }
        /// <summary>
        /// Replaces SubErrMsg with text from the error table. It returns without change when the
        /// response is not an error or the table is unavailable.
        /// </summary>
        private void ApplyErrorMessage(TopResponse rsp)
        {
            if (rsp == null || !rsp.IsError) return;
            DataTable dt = GetErrorCodeTable();
            if (dt == null) return;
            // Each code gets the same replacement before it is spliced into the Select filter.
            string errCode = rsp.ErrCode.Replace(StringTable.s3p17td4mM(7608), StringTable.s3p17td4mM(52898));
            DataRow[] rows = dt.Select(StringTable.s3p17td4mM(52906) + errCode + StringTable.s3p17td4mM(7608));
            if (rows.Length > 0)
            {
                rsp.SubErrMsg = rows[0][StringTable.s3p17td4mM(52932)].ToString();
            }
            else
            {
                // Used only when ErrCode has no match. The SubErrCode lookup is a fallback.
                if (!string.IsNullOrEmpty(rsp.SubErrCode))
                {
                    rows = dt.Select(StringTable.s3p17td4mM(52906) + rsp.SubErrCode.Replace(StringTable.s3p17td4mM(7608), StringTable.s3p17td4mM(52898)) + StringTable.s3p17td4mM(7608));
                    if (rows.Length > 0)
                    {
                        string err = rows[0][StringTable.s3p17td4mM(52932)].ToString();
                        // If the table text contains this marker, the response's own SubErrMsg is
                        // kept, after a replacement. An empty SubErrMsg keeps the table text
                        // instead.
                        if (!(err.IndexOf(StringTable.s3p17td4mM(52958)) < 0))
                        {
                            if (!string.IsNullOrEmpty(rsp.SubErrMsg))
                            {
                                err = rsp.SubErrMsg.Replace(StringTable.s3p17td4mM(52966), StringTable.s3p17td4mM(49434));
                            }
                        }
                        rsp.SubErrMsg = err;
                    }
                }
            }
        }
        private string GetCustomConfig()
        {
            return customConfig;
        }
        private void SetCustomConfig(string value)
        {
            customConfig = value;
        }
        private int pageSize = 0;
        public int GetPageSize()
        {
            return pageSize;
        }
        public void SetPageSize(int value)
        {
            pageSize = value;
        }
    }
}
