using Renrafen.ApiClient.Service;
using Renrafen.CommonUtil;
using Renrafen.ToolBox.Common;
using System;
using System.Text;
using System.Net;
using System.Web;
using System.IO;
using Newtonsoft.Json;
using PDDZhuli.Common;

namespace Renrafen.ToolBox.Business.Service
{
    public class MsgPollingService
    {
        /// <summary>
        /// 轮询获取消息
        /// </summary>
        /// <param name="lastTime">格式：2012-4-18 12:12:22</param>
        public static GetUserMsgsResponse MsgPollingGet(string lastTime)
        {
            GetUserMsgsResponse apiResponse = new GetUserMsgsResponse();

            HttpWebRequest request = null;
            WebResponse wr = null;
            Stream objStream = null;
            StreamReader objStreamReader = null;
            try
            {
                string text = string.Empty;

                string requestUrl = GlobalConst.BizUserUrl + "GetMsgLogistics?lastDate=" + lastTime + "&key=" + GetTimeSecond();
                
                request = (HttpWebRequest)WebRequest.Create(requestUrl);
                request.Method = "POST";
                request.ContentType = "application/x-www-form-urlencoded";
                request.ContentLength = 0;

                using (WebResponse response = request.GetResponse())
                {
                    wr = response;
                    objStreamReader = new StreamReader(response.GetResponseStream(), System.Text.Encoding.GetEncoding("gb2312"));
                    text = objStreamReader.ReadToEnd();
                }
                if (!string.IsNullOrEmpty(text) && text != "null" && text != "[]")
                {
                    apiResponse = JsonConvert.DeserializeObject<GetUserMsgsResponse>(text);
                }
                else
                {
                    apiResponse.ErrorCode = "501";
                    apiResponse.ErrorMessage = text;
                }

            }
            catch (Exception ex)
            {
                Log.WriteLog(ex);
            }
            finally
            {
                if (objStreamReader != null)
                {
                    objStreamReader.Close();
                    objStreamReader.Dispose();
                }
                if (objStream != null)
                {
                    objStream.Close();
                    objStream.Dispose();
                }
                if (wr != null)
                {
                    wr.Close();
                }
            }
            return apiResponse;
        }

        private static string GetTimeSecond()
        {
            string timeSignature = "YOUR_TIME_SIGNATURE";
            string beginTime = "2014-11-20 12:12:22";
            DateTime dt = DateTime.Parse(beginTime).AddHours(8);//计算时间戳初始时间（时区为东8区）
            TimeSpan ts = DateTime.Now.Subtract(dt);

            return timeSignature + DataConvert.ToLong(ts.TotalMilliseconds);
        }
    }
}
