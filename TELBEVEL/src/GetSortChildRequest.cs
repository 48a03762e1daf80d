using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Net;
using System.IO;
using System.Security.Cryptography;

namespace TELBEVEL
{
    /// <summary>
    /// 拼多多分类请求
    /// </summary>
    public class GetSortChildRequest
    {
        /// <summary>
        /// 用户名
        /// </summary>
        public string username { get; set; }
        /// <summary>
        /// 密码
        /// </summary>
        public string password { get; set; }
        /// <summary>
        /// 分类级别，若无级别传空
        /// </summary>
        public string level { get; set; }
        /// <summary>
        /// 父级ID，若无父级传空
        /// </summary>
        public string parentId { get; set; }
        /// <summary>
        /// 是否首次获取分类
        /// </summary>
        public bool isFirstSort { get; set; }
        /// <summary>
        /// cookie
        /// </summary>
        public string cookie { get; set; }
        /// <summary>
        /// 拼多多mall id
        /// </summary>
        public string mall_id { get; set; }

        /// <summary>
        ///获取子分类
        /// </summary>
        public GetSortChildResponse GetSort()
        {
            string url = PostDateFunc.APIServer;
            if (!string.IsNullOrEmpty(level) && !string.IsNullOrEmpty(parentId))
                url = url + "/services/category/getNextSubdivision/?level=" + level + "&parentId=" + parentId;
            else
                url = url + "/services/category/getNextSubdivision/?_";
            ServicePointManager.DefaultConnectionLimit = 200;
            HttpWebRequest t = (HttpWebRequest)WebRequest.Create(url);
            t.Timeout = 15000;
            t.Method = "GET";
            t.Headers.Add("Cookie", cookie);
            t.KeepAlive = false;
            GC.Collect();

            string strJson = PostDateFunc.GetDateByUTF8(t);

            if (string.IsNullOrEmpty(strJson))
            {
                t = (HttpWebRequest)WebRequest.Create(url);
                t.Timeout = 15000;
                t.Method = "GET";
                t.Headers.Add("Cookie", cookie);

                strJson = PostDateFunc.GetDateByUTF8(t);

                if (string.IsNullOrEmpty(strJson))
                {
                    GetSortChildResponse gscrp0 = new GetSortChildResponse();
                    gscrp0.Body = strJson;
                    return gscrp0;
                }
            }

            try
            {
                GetSortChildResponse gscrp = null;
                if (strJson.IndexOf("[") >= 0)
                    gscrp = (GetSortChildResponse)JsonClassDic.JsonStringToEntity(strJson, typeof(GetSortChildResponse));
                else
                    gscrp = (GetSortChildResponse)JsonClassDic.JsonStringToEntity("{\"getNextSubdivisionRes\":" + strJson + "}", typeof(GetSortChildResponse));

                if (gscrp == null) return null;

                gscrp.Body = strJson;
                return gscrp;
            }
            catch
            {
                GetSortChildResponse gscrp0 = new GetSortChildResponse();
                gscrp0.Body = strJson;
                return gscrp0;
            }
        }

    }
}
