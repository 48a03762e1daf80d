using System;
using System.Collections.Generic;
using System.Text;
using System.Net;
using System.IO;

namespace Renrafen.ToolBox.Business.Service.BaseData
{
    /// <summary>
    /// 请求基类
    /// </summary>
    public class BaseRequestForNewSop
    {
        #region 受保护字段
        /// <summary>
        /// 发送的参数
        /// </summary>
        protected Dictionary<string, string> _dictParm;
        #endregion

        #region 本类私有字段
        /// <summary>
        /// 请求路径
        /// </summary>
        private string _requestPath = "/";

        /// <summary>
        /// HTTP域名
        /// </summary>
        private string _domainName = null;
        #endregion

        #region 构造函数
        /// <summary>
        /// 构造函数 
        /// </summary>
        /// <param name="domainName">HTTP域名</param>
        public BaseRequestForNewSop(string domainName)
        {
            this._domainName = domainName;
            this._dictParm = new Dictionary<string, string>();
        }
        #endregion

        #region 属性
        /// <summary>
        /// HTTP域名 
        /// </summary>
        public string DomainName
        {
            get { return _domainName; }
            set { _domainName = value; }
        }

        /// <summary>
        /// 请求路径
        /// </summary>
        public string RequestPath
        {
            get
            {
                return _requestPath;
            }
            set
            {
                _requestPath = value;
            }
        }
        #endregion

        #region 受保护方法
        /// <summary>
        /// 获取URL
        /// </summary>
        protected virtual string GetRequestUrl()
        {
            if (string.IsNullOrEmpty(DomainName))
            {
                throw new ArgumentNullException("DomainName", "HTTP域名不能为空");
            }

            if (!string.IsNullOrEmpty(RequestPath))
            {
                return DomainName.TrimEnd('/') + "/" + RequestPath.TrimStart('/');
            }
            else return DomainName;
        }

        /// <summary>
        /// 执行方法
        /// </summary>
        protected string Invoke(string strUrl, out string responseStr)
        {
            responseStr = string.Empty;
            HttpWebResponse response = null;
            StreamReader myStreamReader = null;
            Stream stream = null;
            HttpWebRequest httpWebRequest = null;

            string str = string.Empty;

            try
            {
                httpWebRequest = (HttpWebRequest)WebRequest.Create(strUrl);
                httpWebRequest.Method = "POST";
                httpWebRequest.ServicePoint.Expect100Continue = false;
                httpWebRequest.UserAgent = "ApiClient";
                httpWebRequest.KeepAlive = false;

                byte[] btBodys = null;
                AddParmByUrl(strUrl);//url后面参数添加
                btBodys = BuildBytes(_dictParm, "UTF-8");

                httpWebRequest.ContentType = "multipart/form-data; boundary=UTF-8";
                httpWebRequest.ContentLength = btBodys.Length;
                stream = httpWebRequest.GetRequestStream();
                stream.Write(btBodys, 0, btBodys.Length);
                stream.Close();
                stream.Dispose();

                response = (HttpWebResponse)httpWebRequest.GetResponse();
                stream = response.GetResponseStream();

                Encoding encodingResponse = Encoding.GetEncoding("UTF-8");
                myStreamReader = new StreamReader(stream, encodingResponse);
                responseStr = myStreamReader.ReadToEnd();
            }
            catch (Exception ex)
            {
                str = ex.Message;

                try
                {
                    Renrafen.CommonUtil.Log.WriteLog("请求异常URL：" + strUrl + "\r\n", ex);
                }
                catch
                {
                }
            }
            finally
            {
                if (myStreamReader != null)
                {
                    myStreamReader.Close();
                    myStreamReader.Dispose();
                }
                if (stream != null)
                {
                    stream.Close();
                    stream.Dispose();
                }
                if (response != null)
                {
                    response.Close();
                }
                if (httpWebRequest != null)
                {
                    httpWebRequest.Abort();
                }
            }
            return str;
        }
        #endregion

        #region 公共方法
        /// <summary>
        /// 添加字符串参数
        /// </summary>
        /// <param name="key">参数名</param>
        /// <param name="value">参数值</param>
        public void AddStringParm(string key, string value)
        {
            string k = string.IsNullOrEmpty(key) ? string.Empty : key.Trim();
            string v = string.IsNullOrEmpty(value) ? string.Empty : value.Trim();

            if (string.IsNullOrEmpty(k))
            {
                return;
            }
            this._dictParm[k] = v;
        }
        #endregion

        #region 私有方法
        /// <summary>
        /// 处理Resturi参数添加进参数列表
        /// </summary>
        private void AddParmByUrl(string url)
        {
            string strRestUriParms = string.Empty;
            if (url.IndexOf('?') > 0)
            {
                strRestUriParms = url.Substring(url.IndexOf('?'));
            }
            else
            {
                return;
            }
            strRestUriParms = strRestUriParms.Substring(1);//去掉问号
            char[] delimiterChar = { '&' };
            string[] parmArray = strRestUriParms.Split(delimiterChar, int.MaxValue);

            foreach (string item in parmArray)
            {
                string fieldName = string.Empty;
                string fieldValue = string.Empty;
                if (item.IndexOf('=') >= 0)
                {
                    fieldName = item.Substring(0, item.IndexOf('='));
                    fieldValue = item.Substring(item.IndexOf('='));
                }
                else
                {
                    continue;
                }
                if (0 < fieldValue.Length)
                {
                    fieldValue = fieldValue.Substring(1);
                }
                AddStringParm(fieldName, fieldValue);//去掉=号
            }
        }

        /// <summary>
        /// 生成请求内容
        /// </summary>
        /// <param name="dictParm">参数</param>
        /// <param name="boundary">分隔符</param>
        private byte[] BuildBytes(Dictionary<string, string> dictParm, string boundary)
        {
            string newLine = "\r\n";
            UTF8Encoding encoding = new UTF8Encoding();
            string contentType = "text/plain";
            StringBuilder sb = new StringBuilder();
            foreach (KeyValuePair<string, string> item in dictParm)
            {
                if (string.IsNullOrEmpty(item.Key))
                {
                    continue;
                }
                sb.Append("--" + boundary);
                sb.Append(newLine);
                sb.Append("Content-Disposition: form-data; name=\"" + item.Key + "\"");
                sb.Append(newLine);
                sb.Append("Content-Type: " + contentType);
                sb.Append(newLine + newLine);
                sb.Append(item.Value);
                sb.Append(newLine);
            }
            sb.Append("--" + boundary + "--" + newLine);
            return encoding.GetBytes(sb.ToString());
        }
        #endregion
    }
}
