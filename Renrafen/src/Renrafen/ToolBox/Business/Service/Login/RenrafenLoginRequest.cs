using System;
using Newtonsoft.Json;
using Renrafen.CommonUtil;
using Renrafen.ToolBox.Business.Service.BaseData;

namespace Renrafen.ToolBox.Business.Service.Login
{
    /// <summary>
    /// Login request for an agent, sent to the api/Agent/AgentLogin path.
    /// </summary>
    public class RenrafenLoginRequest : BaseRequestForNewSop
    {
        #region 属性
        public string UserName { get; set; }
        public string Password { get; set; }
        public int UserType { get; set; }
        #endregion

        #region
        public RenrafenLoginRequest(string domainName) : base(domainName)
        {
            this.RequestPath = "api/Agent/AgentLogin";
        }
        #endregion

        #region
        /// <summary>
        /// Returns an error message, where empty means no error was reported. response starts as an
        /// empty object and is replaced only when the server answers with something other than the
        /// error prefix.
        /// </summary>
        public string Execute(out RenrafenLoginResponse response)
        {
            string errorMsg = string.Empty;

            response = new RenrafenLoginResponse();

            string url = GetRequestUrl();
            // Each parameter is Base64-encoded, and UserType is sent as its decimal string.
            AddStringParm("userName", Base64.ToBase64(UserName));
            AddStringParm("pwd", Base64.ToBase64(Password));
            AddStringParm("userType", Base64.ToBase64(UserType.ToString()));

            string strResponseResult = string.Empty;
            errorMsg = Invoke(GetRequestUrl(), out strResponseResult);
            if (!string.IsNullOrEmpty(strResponseResult))
            {
                if (strResponseResult.StartsWith(ToolBox.Common.Constant.SERVER_ERRORMESSAGE_PRFIX))
                {
                    // A prefixed server reply replaces whatever message Invoke returned.
                    errorMsg = strResponseResult.Substring(ToolBox.Common.Constant.SERVER_ERRORMESSAGE_PRFIX.Length);
                }
                else
                {
                    response = JsonConvert.DeserializeObject(strResponseResult, typeof(RenrafenLoginResponse)) as RenrafenLoginResponse;
                }
            }
            return errorMsg;
        }
        #endregion
    }
}
