using Newtonsoft.Json;

namespace TELBEVEL.Response
{
    /// <summary>
    /// Response api.pmc.user.permit response.
    /// </summary>
    public class PddPmcUserPermitResponse : PDDResponse
    {


        /// <summary>
        /// Gets or sets the response.
        /// 售卖申请-提交
        /// </summary>
        [JsonProperty("pmc_user_permit_response")]
        public PmcUserPermitResponse Response { get; set; }
    }

    /// <summary>
    /// A missing is_success reads as false, so an absent field cannot be told apart from an
    /// explicit false.
    /// </summary>
    public class PmcUserPermitResponse
    {
        /// <summary>
        /// 是否提交成功
        /// </summary>
        [JsonProperty("is_success")]
        public bool IsSuccess { get; set; }
    }
}
