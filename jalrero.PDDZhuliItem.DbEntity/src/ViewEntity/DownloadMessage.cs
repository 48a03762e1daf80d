namespace jalrero.PDDZhuliItem.DbEntity.ViewEntity
{
    /// <summary>
    /// IsOk defaults to false. TotalResults is long, so it holds counts beyond int range.
    /// </summary>
    public class DownloadMessage
    {
        public bool IsOk { get; set; }

        public string ErrorMessage { get; set; }

        public string OrderCode { get; set; }

        public long TotalResults { get; set; }
    }

}
