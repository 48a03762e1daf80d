using System.Web;

namespace TELBEVEL
{
    /// <summary>
    /// Every field is a string and accepts any value, including null. The value and value_unit are
    /// kept apart, so callers join them themselves.
    /// </summary>
    public class Property
    {
        ///<summary>
        /// 属性ID
        ///</summary>
        public string Pid { get; set; }
        
        /// <summary>
        /// 模板属性ID
        /// </summary>
        public string template_module_id { get; set; }
          
        /// <summary>
        /// 属性ID
        /// </summary>
        public string template_pid { get; set; }
          
        /// <summary>
        /// 属性值
        /// </summary>
        public string value { get; set; }
          
        /// <summary>
        /// 属性单位
        /// </summary>
        public string value_unit { get; set; }
          
        /// <summary>
        /// vid
        /// </summary>
        public string vid { get; set; }
          
    }
}
