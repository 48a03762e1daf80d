using System.Collections.Generic;
using System.Collections;
using System.Runtime.CompilerServices;
using Newtonsoft.Json;

namespace TELBEVEL
{
    public class queryGoodsDetailVOListResult
	{



        /// <summary>
        /// 物料参数
        /// </summary>
        [JsonProperty(PropertyName = "goodsDetailList")]
        public IList<goodsSellDetail> ResultList
        {
            get;
            set;
        }


        /// <summary>
        /// Holds the count as text, and nothing here ties it to the number of items in ResultList.
        /// </summary>
        [JsonProperty(PropertyName = "totalNum")]
        public string total
        {
            get;
            set;
        }


	}
}
