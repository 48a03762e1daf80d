using System.Web;

namespace TELBEVEL
{
    /// <summary>
    /// Each entry carries both its parent's id and name and its own id, name, value and key. All of
    /// them are strings with no checks.
    /// </summary>
    public class Spec
    {
        ///<summary>
        /// spec id
        ///</summary>
        public string parent_id { get; set; }
        
        ///<summary>
        /// spec name
        ///</summary>
        public string parent_name { get; set; }
        
        ///<summary>
        /// 规格id
        ///</summary>
        public string spec_id { get; set; }
        
        ///<summary>
        /// 规格名称
        ///</summary>
        public string spec_name { get; set; }
        
        ///<summary>
        /// 规格值
        ///</summary>
        public string spec_value { get; set; }
        
        ///<summary>
        /// 规格值对应的key
        ///</summary>
        public string spec_key { get; set; }
        
    }
}
