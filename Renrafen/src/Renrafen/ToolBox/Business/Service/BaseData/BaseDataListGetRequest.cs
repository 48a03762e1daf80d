using Newtonsoft.Json;
using Renrafen.ApiClient;
using Renrafen.CommonUtil;
using System;
using System.Collections.Generic;

namespace Renrafen.ToolBox.Business.Service.BaseData
{
    public class BaseDataListGetRequest : BaseRequestForNewSop
    {
        /// <summary>
        /// 表名
        /// </summary>
        public string TableName { get; set; }

        /// <summary>
        /// 更新时间
        /// </summary>
        public string LastUpdateTime { get; set; }

        /// <summary>
        /// 更新ID
        /// </summary>
        public int LastUpdateId { get; set; }

        /// <summary>
        /// 是否需要压缩
        /// </summary>
        public bool NeedZip { get; set; }

        public BaseDataListGetRequest(string domainName)
            : base(domainName)
        {
            RequestPath = "tool/api/base_data/get_data_list";
        }

        /// <summary>
        /// Returns the data text. On success, response stays the empty object made below; any other
        /// non-empty body is deserialized into response.
        /// </summary>
        public string Execute(out BaseDataListGetResponse response)
        {
            var result = string.Empty;
            response = new BaseDataListGetResponse();

            IDictionary<string, string> parame = new Dictionary<string, string>();

            String baseAddr = GetRequestUrl();

            //构造请求参数列表
            AddStringParm("TableName", TableName);
            AddStringParm("LastUpdateTime", LastUpdateTime);
            // bool.ToString gives "True" or "False", so NeedZip is sent capitalized; LastUpdateId
            // 0 is sent as "0".
            AddStringParm("LastUpdateId", this.LastUpdateId.ToString());
            AddStringParm("NeedZip", this.NeedZip.ToString());

            string responseContentZip = string.Empty;
            result = Invoke(GetRequestUrl(), out responseContentZip);

            //成功时，去掉status和msg前缀，直接返回data
            if (!string.IsNullOrEmpty(responseContentZip))
            {
                // If the body is empty, result keeps whatever Invoke returned.
                if (responseContentZip.StartsWith(Constants.sgeSuccessTip))
                {
                    // Example: a body of the success prefix followed by "[...]" returns just
                    // "[...]".
                    result = responseContentZip.Substring(Constants.sgeSuccessTip.Length);
                }
                else //其他，反序列化错误码和信息
                {
                    response = JsonConvert.DeserializeObject(responseContentZip, typeof(BaseDataListGetResponse)) as BaseDataListGetResponse;
                }
            }

            return result;
        }
    }
}
