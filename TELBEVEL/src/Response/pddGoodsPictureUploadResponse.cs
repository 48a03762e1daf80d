using Newtonsoft.Json;using System.Collections.Generic;

namespace TELBEVEL.Response
{
    #region 推广图片上传
    /// <summary>
    /// 推广图片上传
    /// </summary>
    public class pddGoodsPictureUploadResponse : PDDResponse
    {
        /// <summary>
        /// 响应体
        /// </summary>
        public string Body { get; set; }
        #region 响应体
        /// <summary>
        /// 响应体
        /// </summary>
        [JsonProperty("goods_image_upload_response")]
        public uploadResult UploadResult { get; set; }
        #endregion
    }
     
    #endregion
  
    #region 图片上传
     /// <summary>
    /// 图片上传
    /// </summary>
    public class uploadResult
    { 
        /// <summary>
        /// 图片URL
        /// </summary> 
        [JsonProperty("image_url")]
        public string url { get; set; }
    }
    #endregion
}
