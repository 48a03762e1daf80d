using Newtonsoft.Json.Linq;
using Renrafen.CommonUtil;


namespace Renrafen.ToolBox.Business.Service.BaseData
{
    /// <summary>
    /// One page of a base-data sync. HasNextPage stays true while packets remain, and LastUpdateId
    /// is the id for the next page.
    /// </summary>
    public class BaseDataListGetResponse
    {
        /// <summary>
        /// 本次 LastUploadTime
        /// </summary>
        public string LastUpdateTime { get; set; }

        /// <summary>
        /// 下次LastUploadID 
        /// </summary>
        public int LastUpdateId { get; set; }

        /// <summary>
        /// boolean  true:表示还有数据包未同步完 false：表示数据同步完成
        /// </summary>
        public bool HasNextPage { get; set; }

        /// <summary>
        /// 同步数据
        /// </summary>
        public string BaseData { get; set; }
    }
}
