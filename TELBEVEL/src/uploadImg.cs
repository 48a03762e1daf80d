using System.Web;

namespace TELBEVEL
{
    /// <summary>
    /// Width and height read 0 when unset. The url and type are strings that are not checked.
    /// </summary>
    public class uploadImg
    {
        ///<summary>
        /// 图片链接
        ///</summary>
        public string url { get; set; }
        
        /// <summary>
        /// 图片宽度
        /// </summary>
        public int width { get; set; }
          
        /// <summary>
        /// 图片高度
        /// </summary>
        public int height { get; set; }
          
        /// <summary>
        /// 图片类型
        /// </summary>
        public string type { get; set; }
        
    }
}
