using System.Collections.Generic;

namespace TELBEVEL
{
    /// <summary>
    /// 商家后台账号密码登录，返回登录后的cookie
    /// </summary>
    public class LoginRequest
    {
        public string UserName { get; set; }

        public string Password { get; set; }

        /// <summary>
        /// 图片验证码
        /// </summary>
        public string AuthCode { get; set; }

        /// <summary>
        /// 图片验证码的令牌
        /// </summary>
        public string Token { get; set; }

        /// <summary>
        /// 手机验证码
        /// </summary>
        public string VerificationCode { get; set; }

        public LoginResponse Login()
        {
            IDictionary<string, string> parms = new Dictionary<string, string>();
            parms["username"] = UserName;
            parms["password"] = Password;
            parms["verificationCode"] = AuthCode;
            parms["token"] = Token;
            parms["mobileVerifyCode"] = VerificationCode;
            string ContentCook, HtmlData, responseText, NewCookie;
            string body = PostDateFunc.PostDate(ApiConfig.interfaceUrl("/janus/api/auth"), parms, out ContentCook, out HtmlData, out responseText, out NewCookie);
            if (string.IsNullOrEmpty(body))
            {
                return new LoginResponse() { Body = body };
            }
            try
            {
                LoginResponse response = (LoginResponse)JsonClassDic.JsonStringToEntity(body, typeof(LoginResponse));
                if (response == null)
                {
                    return null;
                }
                response.Body = body;
                response.cookie = NewCookie;
                return response;
            }
            catch
            {
                return new LoginResponse() { Body = body };
            }
        }
    }
}
