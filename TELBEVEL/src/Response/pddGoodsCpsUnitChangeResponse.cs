using Newtonsoft.Json;

namespace TELBEVEL.Response
{
    public class pddGoodsCpsUnitChangeResponse:PDDResponse
    {
        /// <summary>
        /// Kept as text, not a bool, so callers must compare the string; null if absent.
        /// </summary>
        string _is_change_success;
        /// <summary>
        /// 是否修改成功
        /// </summary>
        [JsonProperty("is_change_success")]
        public string is_change_success
        {
            get
            {
                return _is_change_success;
            }
            set
            {
                _is_change_success = value;
            }
        }
    }
}
