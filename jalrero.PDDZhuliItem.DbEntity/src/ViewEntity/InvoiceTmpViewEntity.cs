using System;
using Newtonsoft.Json;

namespace jalrero.PDDZhuliItem.DbEntity.ViewEntity
{
    /// <summary>
    /// 用来保持发货单模板信息的存储
    /// </summary>
    [Serializable]
    public class InvoiceTmpViewEntity
    {
        /// <summary>
        /// Each JSON name equals its property name. Keeping the attribute pins the stored key, so
        /// renaming a property does not break saved JSON.
        /// </summary>
        [JsonProperty("Id")]
        public int Id { get; set; }
        [JsonProperty("Tmpname")]
        public string Tmpname { get; set; }
        [JsonProperty("Tmpcode")]
        public string Tmpcode { get; set; }
        [JsonProperty("Issystemtmp")]
        public bool Issystemtmp { get; set; }
        [JsonProperty("Show")]
        public bool Show { get; set; }
        [JsonProperty("Basetmpid")]
        public int Basetmpid { get; set; }
        [JsonProperty("Basetmpname")]
        public string Basetmpname { get; set; }
        [JsonProperty("Del")]
        public int Del { get; set; }//1：删除、0绑定数据
        [JsonProperty("Modifytime")]
        public DateTime Modifytime { get; set; }
    }
}
