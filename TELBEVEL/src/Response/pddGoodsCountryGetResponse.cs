using System.Collections.Generic;
using Newtonsoft.Json;

namespace TELBEVEL.Response
{
    /// <summary>
    /// note: 开放平台返回的数据，json格式
    /// {
    ///    "goods_country_get_response": {
    ///        "country_list": [
    ///             {
    ///                "country_id": 原产国id,
    ///                "country_name": "原产国名字"
    ///             }
    ///         ]
    ///    }
    ///  }
    /// </summary>
    public class pddGoodsCountryGetResponse : PDDResponse
    {

        /// <summary>
        /// A body without this key leaves the property null, so callers must check it before
        /// reading the country list.
        /// </summary>
        [JsonProperty("goods_country_get_response")]
        public goods_country_get_response goods_country_get_response
        {
            get;
            set;
        }
    }


    public class goods_country_get_response
    {
        /// <summary>
        /// An absent "country_list" gives null, while [] gives an empty list.
        /// </summary>
        [JsonProperty("country_list")]
        public IList<countryInfo> countryInfoList { get; set; }
    }

    public class countryInfo
    {
        /// <summary>
        /// 原产国id
        /// </summary>
        [JsonProperty("country_id")]
        public string country_id { get; set; }
        /// <summary>
        /// 原产国名字
        /// </summary>
        [JsonProperty("country_name")]
        public string country_name { get; set; }

    }



}
