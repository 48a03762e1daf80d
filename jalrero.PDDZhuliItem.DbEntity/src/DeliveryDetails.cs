namespace jalrero.PDDZhuliItem.DbEntity
{
    /// <summary>
    /// One tracking entry. Both time fields are kept as raw strings, with no parsing.
    /// </summary>
    public class DeliveryDetails
    {
        public string time;
        public string context;
        public string ftime;
    }
}
