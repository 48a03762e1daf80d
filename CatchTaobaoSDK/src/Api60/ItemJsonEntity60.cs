using System.Collections.Generic;
using Newtonsoft.Json;

namespace CatchTaobaoSDK.Api60
{
    /// <summary>
    /// 淘宝宝贝详情（mtop detail 6.0 接口返回的 json）
    /// </summary>
    public class ItemJsonEntity60
    {
        public DataItem data { get; set; }
    }

    public class DataItem
    {
        public Item item { get; set; }
        public PropsEntity props { get; set; }
        public SkuBase skuBase { get; set; }
        public List<ApiStackItem> apiStack { get; set; }
        public string mockData { get; set; }
    }

    public class Item
    {
        public string title { get; set; }
        public string categoryId { get; set; }
        public List<string> images { get; set; }
        public string taobaoPcDescUrl { get; set; }
    }

    public class PropsEntity
    {
        public List<GroupPropsItem> groupProps { get; set; }
    }

    public class GroupPropsItem
    {
        [JsonProperty("基本信息")]
        public List<Dictionary<string, string>> BaseInfo { get; set; }
    }

    public class SkuBase
    {
        public List<PropsItem> props { get; set; }
        public List<SkusItem> skus { get; set; }
    }

    public class PropsItem
    {
        public string pid { get; set; }
        public string name { get; set; }
        public List<ValuesItem> values { get; set; }
    }

    public class ValuesItem
    {
        public string vid { get; set; }
        public string name { get; set; }
        public string image { get; set; }
    }

    public class SkusItem
    {
        public string skuId { get; set; }
        public string propPath { get; set; }
    }

    public class ApiStackItem
    {
        public string value { get; set; }
    }

    /// <summary>
    /// apiStack[0].value 里的动态信息（运费）
    /// </summary>
    public class ApiStackEntity60
    {
        public Delivery delivery { get; set; }
    }

    public class Delivery
    {
        [JsonProperty("postage")]
        public string PostAge { get; set; }
    }
}
