using System.Collections.Generic;
using Renrafen.CommonUtil;
using Newtonsoft.Json;
using System.Collections;

namespace TELBEVEL
{
    public class GetGoodsSellInfoResponse
    {
        public string Body { get; set; }

        [JsonProperty(PropertyName = "errorCode")]
        public string error_code { get; set; }

        [JsonProperty(PropertyName ="errorMsg")]
        public string error_msg { get; set; }

        [JsonProperty(PropertyName = "result")]
        public GetGoodsInfoResult Result { get; set; }

        [JsonProperty(PropertyName = "success")]
        public string success { get; set; }

    }

    public class GetGoodsInfoResult
    {
        [JsonProperty(PropertyName = "goodsTrafficDetailDatas")]
        public IList<GetGoodsInfoDetailsDataResult> ResultList { get; set; }

        [JsonProperty(PropertyName = "totalSize")]
        public string totalSize { get; set; }

    }

    public class GetGoodsInfoDetailsDataResult
    {
        [JsonProperty(PropertyName = "avgGoodsVcr")]
        public string avgGoodsVcr { get; set; }

        [JsonProperty(PropertyName = "catId1")]
        public string catId1 { get; set; }

        [JsonProperty(PropertyName = "goodsId")]
        public string goodsId { get; set; }

        [JsonProperty(PropertyName = "goodsName")]
        public string goodsName { get; set; }

        [JsonProperty(PropertyName = "goodsPv")]
        public string goodsPv { get; set; }

        [JsonProperty(PropertyName = "goodsSn")]
        public string goodsSn { get; set; }

        [JsonProperty(PropertyName = "goodsStatus")]
        public string goodsStatus { get; set; }

        [JsonProperty(PropertyName = "goodsUv")]
        public string goodsUv { get; set; }

        [JsonProperty(PropertyName = "goodsVcr")]
        public string goodsVcr { get; set; }

        [JsonProperty(PropertyName = "isPgvAbove")]
        public string isPgvAbove { get; set; }

        [JsonProperty(PropertyName = "payOrdCnt")]
        public string payOrdCnt { get; set; }

        [JsonProperty(PropertyName = "pctGoodsVcr")]
        public string pctGoodsVcr { get; set; }

        [JsonProperty(PropertyName = "statDate")]
        public string statDate { get; set; }

        [JsonProperty(PropertyName = "thumbUrl")]
        public string thumbUrl { get; set; }
    }
}
