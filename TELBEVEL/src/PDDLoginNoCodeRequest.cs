using System;
using System.Collections.Generic;
using Newtonsoft.Json ;




namespace TELBEVEL
{
    public class PDDLoginNoCodeRequest
    {
        private string username;

        private string password;



        public string UserName
        {
            get { return this.username; }
            set { this.username = value; }
        }

        public string Password
        {
            get { return this.password; }
            set { this.password = value; }
        }

        

        public PDDLoginNoCodeResponse Login()
        {
            IDictionary<String, String> parms = new Dictionary<String, String>();
            parms["username"] = this.UserName;
            parms["password"] = this.Password;
            string responseText = string.Empty;

            string ContentCook = string.Empty;

            string HtmlData = string.Empty;
            string NewCookie = string.Empty;

            GC.Collect();
            string apiurl = "http://login.example:25239/login.ashx?";
            string postData = "username=" + this.UserName + "&password=" + this.Password + "";

            string body = PostDateFunc.PostDate(apiurl, postData, out ContentCook, out HtmlData, out responseText, out NewCookie);
            if (string.IsNullOrEmpty(body))
            {
                apiurl = "http://login-backup.example:45669/login.ashx?";
                body = PostDateFunc.PostDate(apiurl, parms, out ContentCook, out HtmlData, out responseText, out NewCookie);
                if (string.IsNullOrEmpty(body))
                {
                    return new PDDLoginNoCodeResponse()
                    {
                        Body = body
                    };
                }
            }
            NewPDDLoginNoCodeResponse Root;
            PDDLoginNoCodeResponse PDDLoginNoCodeResponse1;
            try
            {
                Root = (NewPDDLoginNoCodeResponse)JsonClassDic.JsonStringToEntity(body, typeof(NewPDDLoginNoCodeResponse));

                if (Root == null)
                    return null;

                PDDLoginNoCodeResponse pDDLoginNoCodeResponse2 = Root.PDDLoginNoCodeResponse;
                pDDLoginNoCodeResponse2.Body = body;
                pDDLoginNoCodeResponse2.cookie = NewCookie;
                PDDLoginNoCodeResponse1 = pDDLoginNoCodeResponse2;
            }
            catch
            {
                PDDLoginNoCodeResponse1 = new PDDLoginNoCodeResponse() { Body = body };
            }
            return PDDLoginNoCodeResponse1;
        }
    }
}
