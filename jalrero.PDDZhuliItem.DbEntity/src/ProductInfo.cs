namespace jalrero.PDDZhuliItem.DbEntity
{
    /// <summary>
    /// A plain holder with auto-properties. It has no store behind it and no DataTable conversion.
    /// </summary>
    public class ProductInfo
    {

        public string Url { get; set; }
        public string Name { get; set; }
        public string ImageUrl { get; set; }
        public string ItemCode { get; set; }
        public int SysId { get; set; }

    }
}
