/*
 * Plain data classes that Newtonsoft.Json maps to and from an order record and its line items,
 * with each JSON key bound explicitly by a JsonProperty attribute. Order holds the order-level
 * fields plus a list of OrderGood entries, and neither class has any behaviour of its own.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace TELBEVEL
{
    /// <summary>
    /// Every scalar field is a string, so amounts, times and statuses are held as text. Code that
    /// sums amounts or compares times must parse them first, and a key missing from the JSON leaves
    /// its property null.
    /// </summary>
    public class Order
    {
        [JsonProperty("chatWithStat")]
        public string chatWithStat { get; set; }
        [JsonProperty("confirmTime")]
        public string confirmTime { get; set; }
        [JsonProperty("createdAt")]
        public string createdAt { get; set; }
        [JsonProperty("createdDuration")]
        public string createdDuration { get; set; }
        [JsonProperty("discountAmount")]
        public string discountAmount { get; set; }
        [JsonProperty("goodsAmount")]
        public string goodsAmount { get; set; }
        [JsonProperty("id")]
        public string id { get; set; }
        [JsonProperty("mallId")]
        public string mallId { get; set; }
        [JsonProperty("manualDiscount")]
        public string manualDiscount { get; set; }
        [JsonProperty("merchantDiscount")]
        public string merchantDiscount { get; set; }
        [JsonProperty("orderAmount")]
        public string orderAmount { get; set; }
        [JsonProperty("orderSn")]
        public string orderSn { get; set; }
        [JsonProperty("orderStatus")]
        public string orderStatus { get; set; }
        [JsonProperty("orderTime")]
        public string orderTime { get; set; }
        [JsonProperty("payStatus")]
        public string payStatus { get; set; }
        [JsonProperty("payTime")]
        public string payTime { get; set; }
        [JsonProperty("platformDiscount")]
        public string platformDiscount { get; set; }
        [JsonProperty("receiveTime")]
        public string receiveTime { get; set; }
        [JsonProperty("shippingAmount")]
        public string shippingAmount { get; set; }
        [JsonProperty("shippingStatus")]
        public string shippingStatus { get; set; }
        [JsonProperty("shippingTime")]
        public string shippingTime { get; set; }
        [JsonProperty("totalDiscount")]
        public string totalDiscount { get; set; }
        [JsonProperty("uid")]
        public string uid { get; set; }
        /// <summary>
        /// This is the only property whose C# name differs from its JSON key: it reads the
        /// orderGoodsList array. It stays null, not empty, when that key is absent, so iterating it
        /// needs a null check.
        /// </summary>
        [JsonProperty("orderGoodsList")]
        public IList<OrderGood> OrderGood { get; set; }
    }

    /// <summary>
    /// One line item of an order. goodsNumber and goodsPrice are strings too, so computing a line
    /// total needs both parsed.
    /// </summary>
    public class OrderGood
    {
        [JsonProperty("catIdTwo")]
        public string catIdTwo { get; set; }
        [JsonProperty("eventType")]
        public string eventType { get; set; }
        [JsonProperty("goodsId")]
        public string goodsId { get; set; }
        [JsonProperty("goodsName")]
        public string goodsName { get; set; }
        [JsonProperty("goodsNumber")]
        public string goodsNumber { get; set; }
        [JsonProperty("goodsPrice")]
        public string goodsPrice { get; set; }
        [JsonProperty("skuId")]
        public string skuId { get; set; }
        [JsonProperty("spec")]
        public string spec { get; set; }
        [JsonProperty("thumbUrl")]
        public string thumbUrl { get; set; }
    }
}
