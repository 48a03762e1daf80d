using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using Newtonsoft.Json;
using TELBEVEL;

/// <summary>
/// 网页请求：创建请求、提交数据、读取返回内容
/// </summary>
public static class PostDateFunc
{
    /// <summary>
    /// 商家后台地址
    /// </summary>
    public static string APIServer
    {
        get { return ApiConfig.BackEnd; }
    }

    public static HttpWebRequest GetWebRequest(string url, string method)
    {
        HttpWebRequest request = (HttpWebRequest)WebRequest.Create(ApiConfig.interfaceUrl(url));
        request.Method = method;
        request.KeepAlive = true;
        request.Timeout = 15000;
        request.UserAgent = "Mozilla/5.0 (Windows NT 10.0; Win64; x64) AppleWebKit/537.36 (KHTML, like Gecko) Chrome/80.0 Safari/537.36";
        return request;
    }

    public static HttpWebRequest GetuploadWebRequest(string url, string method)
    {
        HttpWebRequest request = GetWebRequest(url, method);
        request.Timeout = 60000;
        return request;
    }

    /// <summary>
    /// 读取返回内容（UTF-8）
    /// </summary>
    public static string GetDateByUTF8(HttpWebRequest request)
    {
        return Read(request, Encoding.UTF8);
    }

    /// <summary>
    /// 读取返回内容（按返回的编码）
    /// </summary>
    public static string GetDate(HttpWebRequest request)
    {
        return Read(request, null);
    }

    /// <summary>
    /// 以表单提交
    /// </summary>
    public static string PostDate(HttpWebRequest request, IDictionary<string, string> parameters)
    {
        return Send(request, "application/x-www-form-urlencoded; charset=utf-8", BuildQuery(parameters));
    }

    public static string PostDate(string url, IDictionary<string, string> parameters)
    {
        return PostDate(GetWebRequest(url, "POST"), parameters);
    }

    /// <summary>
    /// 以Json提交
    /// </summary>
    public static string PostDateUploadPic(HttpWebRequest request, IDictionary<string, string> parameters)
    {
        return Send(request, "application/json; charset=utf-8", JsonConvert.SerializeObject(parameters));
    }

    public static string PostGetSellInfo(HttpWebRequest request, IDictionary<string, string> parameters)
    {
        request.Method = "POST";
        return PostDateUploadPic(request, parameters);
    }

    public static string PostDate(string url, IDictionary<string, string> parameters, out string ContentCook, out string HtmlData, out string responseText, out string NewCookie)
    {
        return PostDate(url, BuildQuery(parameters), out ContentCook, out HtmlData, out responseText, out NewCookie);
    }

    /// <summary>
    /// 提交表单，并取回返回的cookie
    /// </summary>
    public static string PostDate(string url, string postData, out string ContentCook, out string HtmlData, out string responseText, out string NewCookie)
    {
        ContentCook = HtmlData = responseText = NewCookie = string.Empty;
        try
        {
            HttpWebRequest request = GetWebRequest(url, "POST");
            request.CookieContainer = new CookieContainer();
            request.ContentType = "application/x-www-form-urlencoded; charset=utf-8";
            byte[] data = Encoding.UTF8.GetBytes(postData);
            request.ContentLength = data.Length;
            using (Stream stream = request.GetRequestStream())
            {
                stream.Write(data, 0, data.Length);
            }
            using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
            using (StreamReader reader = new StreamReader(response.GetResponseStream(), Encoding.UTF8))
            {
                responseText = reader.ReadToEnd();
                ContentCook = request.CookieContainer.GetCookieHeader(request.RequestUri);
                NewCookie = response.Headers["Set-Cookie"] ?? ContentCook;
            }
            HtmlData = responseText;
            return responseText;
        }
        catch (Exception)
        {
            return string.Empty;
        }
    }

    /// <summary>
    /// 口令加上当天已过的分钟数
    /// </summary>
    public static string GetSszgpassword()
    {
        string spid = "YOUR_TOKEN_PASSWORD";
        TimeSpan tp = DateTime.Now.Subtract(DateTime.Today);
        return spid + tp.TotalMinutes;
    }

    private static string BuildQuery(IDictionary<string, string> parameters)
    {
        StringBuilder query = new StringBuilder();
        foreach (KeyValuePair<string, string> kv in parameters)
        {
            if (query.Length > 0)
            {
                query.Append("&");
            }
            query.Append(kv.Key).Append("=").Append(Renrafen.CommonUtil.UrlUtil.EscapeDataString(kv.Value ?? ""));
        }
        return query.ToString();
    }

    private static string Send(HttpWebRequest request, string contentType, string body)
    {
        try
        {
            if (request.Method == "GET")
            {
                return Read(request, Encoding.UTF8);
            }
            byte[] data = Encoding.UTF8.GetBytes(body);
            request.ContentType = contentType;
            request.ContentLength = data.Length;
            using (Stream stream = request.GetRequestStream())
            {
                stream.Write(data, 0, data.Length);
            }
        }
        catch (Exception)
        {
            return string.Empty;
        }
        return Read(request, Encoding.UTF8);
    }

    private static string Read(HttpWebRequest request, Encoding encoding)
    {
        try
        {
            using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
            {
                return ReadResponse(response, encoding);
            }
        }
        catch (Exception)
        {
            return string.Empty;
        }
    }

    private static string ReadResponse(HttpWebResponse response, Encoding encoding)
    {
        if (encoding == null)
        {
            encoding = string.IsNullOrEmpty(response.CharacterSet) ? Encoding.UTF8 : Encoding.GetEncoding(response.CharacterSet);
        }
        using (StreamReader reader = new StreamReader(response.GetResponseStream(), encoding))
        {
            return reader.ReadToEnd();
        }
    }
}

/// <summary>
/// Json字符串转换为实体
/// </summary>
public static class JsonClassDic
{
    public static object JsonStringToEntity(string json, Type type)
    {
        return JsonConvert.DeserializeObject(json, type);
    }
}
