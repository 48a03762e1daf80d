using TELBEVEL.Internal;
using System;
using System.Net;

namespace TELBEVEL
{
    public class getCaptchaCodeRequest
    {
        private int _rd;

        private string _renrafenUrl;

        private string _renrafenPwd;

        public int rd
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return this._rd;
            }
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                this._rd = value;
            }
        }

        public string renrafenUrl
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return this._renrafenUrl;
            }
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                this._renrafenUrl = value;
            }
        }

        public string sszgpwd
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return this._renrafenPwd;
            }
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                this._renrafenPwd = value;
            }
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public getCaptchaCodeResponse getCaptchaCode()
        {
            string text = "https://mms.pinduoduo.com/glide/v2/mms/file-extend1/file?rd=" + rd;
            if (!string.IsNullOrEmpty(renrafenUrl))
            {
                text = renrafenUrl + "/captcha?key=" + sszgpwd;
            }
            HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create(ApiConfig.interfaceUrl(text));
            httpWebRequest.Timeout = 15000;
            httpWebRequest.Method = StringTable.GetString(2740);
            string dateByUTF = global::PostDateFunc.GetDateByUTF8(httpWebRequest);
            if (string.IsNullOrEmpty(dateByUTF))
            {
                return new getCaptchaCodeResponse
                {
                    Body = dateByUTF
                };
            }
            try
            {
                getCaptchaCodeResponse getCaptchaCodeResponse = (getCaptchaCodeResponse)global::JsonClassDic.JsonStringToEntity(dateByUTF, typeof(getCaptchaCodeResponse));
                if (getCaptchaCodeResponse == null)
                {
                    return null;
                }
                getCaptchaCodeResponse.Body = dateByUTF;
                return getCaptchaCodeResponse;
            }
            catch (Exception ex)
            {
                return new getCaptchaCodeResponse
                {
                    Body = ex.Message + StringTable.GetString(8648) + dateByUTF
                };
            }
        }
    }
}
