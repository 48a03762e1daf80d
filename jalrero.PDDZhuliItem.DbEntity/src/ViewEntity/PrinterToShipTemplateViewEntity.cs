using System;
using Newtonsoft.Json;

namespace jalrero.PDDZhuliItem.DbEntity.ViewEntity
{
    /// <summary>
    /// 用来保存物流托打模联合批量设置 初始化配置
    /// </summary>
    [Serializable]
    public class PrinterToShipTemplateViewEntity
    {
        /// <summary>
        /// JSON names are pinned to the property names. These five keys match the first five of
        /// LogisticsNoViewEntity.
        /// </summary>
        [JsonProperty("Id")]
        public int Id { get; set; }
        [JsonProperty("Modifytime")]
        public DateTime Modifytime{ get;set; }
        [JsonProperty("Printers")]
        public string Printers { get; set; }
        [JsonProperty("Logisticstmpid")]
        public int Logisticstmpid { get; set; }
        [JsonProperty("Logisticstmpname")]
        public string Logisticstmpname { get; set; }
    }
}
