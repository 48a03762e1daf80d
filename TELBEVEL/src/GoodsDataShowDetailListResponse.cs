using Newtonsoft.Json;
using System.Collections.Generic;

namespace TELBEVEL
{
    public class GoodsDataShowDetailListResponse
    {
        private string body;
        private string errorCode;
        private string errorMsg;
        private GoodsDataShowDetailListResult result;
        private string successFlag;
        public string Body { get => body; set => body = value; }

        /// <summary>
        /// 错误码
        /// </summary>
        [JsonProperty("errorCode")]
        public string error_code { get => errorCode; set => errorCode = value; }

        /// <summary>
        /// 错误描述
        /// </summary>
        [JsonProperty("errorMsg")]
        public string error_msg { get => errorMsg; set => errorMsg = value; }

        /// <summary>
        /// 结果
        /// </summary>
        [JsonProperty("result")]
        public GoodsDataShowDetailListResult Result { get => result; set => result = value; }

        /// <summary>
        /// 调取结果状态，true=调取成功；false=出错，需根据errorMsg确认错误
        /// </summary>
        [JsonProperty("success")]
        public string success { get => successFlag; set => successFlag = value; }
    }


    public class GoodsDataShowDetailListResult
    {
        private IList<goodsSellDetail> resultList;
        private string totalCount;

        [JsonProperty("goodsDetailVOList")]
        public IList<goodsSellDetail> ResultList { get => resultList; set => resultList = value; }

        [JsonProperty("total")]
        public string total { get => totalCount; set => totalCount = value; }
    }
}
