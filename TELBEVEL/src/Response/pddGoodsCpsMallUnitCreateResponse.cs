using Newtonsoft.Json;
namespace TELBEVEL.Response
{
    public class pddGoodsCpsMallUnitCreateResponse:PDDResponse
    {
        /// <summary>
        /// Held as a string rather than a bool; stays null when the reply omits the field.
        /// </summary>
        string _is_create_success;
        /// <summary>
        /// 是否创建成功
        /// </summary>
        [JsonProperty("is_create_success")]
        public string is_create_success
        {
            get
            {
                return _is_create_success;
            }
            set
            {
                _is_create_success = value;
            }
        }
    }
}
