namespace jalrero.PDDZhuliItem.DbEntity.ViewEntity
{
    /// <summary>
    /// Every member starts null. DeliveryAddress is a reference, so this object holds the caller's
    /// Bill_deliveryAddress rather than a copy made here.
    /// </summary>
    public class OrderParasViewEntity
    {
        public string City { get; set; }
        public string Province { get; set; }
        public string Area { get; set; }
        public string SourceFrom { get; set; }
        public string ConsigneePhone { get; set; }
        public string SendPhone { get; set; }
        public string Codes { get; set; }

        public string ItemName { get; set; }
        public string CpCode { get; set; }

        public string Producttype { get; set; }

        public string User_id { get; set; }
        public string SellShopName { get; set; }
        public Bill_deliveryAddress DeliveryAddress { get; set; }
    }
}
