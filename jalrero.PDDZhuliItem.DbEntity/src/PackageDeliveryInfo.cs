namespace jalrero.PDDZhuliItem.DbEntity
{
    /// <summary>
    /// Tracking query result with public fields.
    /// </summary>
    public class PackageDeliveryInfo
    {
        public string message;
        public string nu;
        public int ischeck;
        public string com;
        public string updatetime;
        public int status;
        public string condition;
        public int state;
        /// <summary>
        /// An untyped ArrayList, so its element type is not checked at compile time.
        /// </summary>
        public System.Collections.ArrayList data;
    }
}
