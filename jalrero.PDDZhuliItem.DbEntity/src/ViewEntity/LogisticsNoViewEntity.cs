using System;
using Newtonsoft.Json;

namespace jalrero.PDDZhuliItem.DbEntity.ViewEntity
{
    /// <summary>
    /// 用来保存物流托打模联合批量设置 初始化配置
    /// </summary>
    [Serializable]
    public class LogisticsNoViewEntity
    {
        /// <summary>
        /// JSON names are pinned to the property names. The first five keys match
        /// PrinterToShipTemplateViewEntity, and Curlogisticsno and Autoadd are extra.
        /// </summary>
        [JsonProperty("Id")]
        public int Id { get; set; }
        [JsonProperty("Modifytime")]
        public DateTime Modifytime { get; set; }
        [JsonProperty("Printers")]
        public string Printers { get; set; }
        [JsonProperty("Logisticstmpid")]
        public int Logisticstmpid { get; set; }
        [JsonProperty("Logisticstmpname")]
        public string Logisticstmpname { get; set; }


        /// <summary>
        /// 当前物流号
        /// </summary>
        [JsonProperty("Curlogisticsno")]
        public string Curlogisticsno { get; set; }

        /// <summary>
        /// 原始订单没有物流号是打印系统是否自动赎回物料编码  
        /// </summary>
        [JsonProperty("Autoadd")]
        public int Autoadd { get; set; }
    }
}
