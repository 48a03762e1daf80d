using System;
using System.Configuration;

namespace TELBEVEL
{
    /// <summary>
    /// 接口地址：开放平台网关和商家后台的地址取自配置文件（appSettings）
    /// </summary>
    public static class ApiConfig
    {
        private const string BackEndRoot = "https://mms.pinduoduo.com";
        private const string MobileRoot = "https://mobile.yangkeduo.com";

        /// <summary>
        /// 开放平台网关
        /// </summary>
        public static string Gateway
        {
            get { return Setting("PddGateway", "https://gw-api.pinduoduo.com/api/router"); }
        }

        /// <summary>
        /// 商家后台
        /// </summary>
        public static string BackEnd
        {
            get { return Setting("PddBackEnd", BackEndRoot); }
        }

        /// <summary>
        /// 手机站（类目发布限制等）
        /// </summary>
        public static string Mobile
        {
            get { return Setting("PddMobile", MobileRoot); }
        }

        /// <summary>
        /// 接口地址：以“/”开头的路径和商家后台的地址指向配置的商家后台，手机站的地址指向配置的手机站，拼多多的其他网站
        /// （*.pinduoduo.com、*.yangkeduo.com）经 UrlUtil.SiteUrl 指向配置的外站，其余原样返回
        /// </summary>
        public static string interfaceUrl(string key)
        {
            if (key.StartsWith("/"))
            {
                return BackEnd + key;
            }
            foreach (string root in new[] { BackEndRoot, "http://mms.pinduoduo.com" })
            {
                if (key.StartsWith(root + "/", StringComparison.OrdinalIgnoreCase))
                {
                    return BackEnd + key.Substring(root.Length);
                }
            }
            if (key.StartsWith(MobileRoot + "/", StringComparison.OrdinalIgnoreCase))
            {
                return Mobile + key.Substring(MobileRoot.Length);
            }
            if (System.Text.RegularExpressions.Regex.IsMatch(key, @"^https?://[^/]*\.(pinduoduo|yangkeduo)\.com/", System.Text.RegularExpressions.RegexOptions.IgnoreCase))
            {
                return Renrafen.CommonUtil.UrlUtil.SiteUrl(key);
            }
            return key;
        }

        internal static string Setting(string key, string defaultValue)
        {
            string value = ConfigurationManager.AppSettings[key];
            return string.IsNullOrEmpty(value) ? defaultValue : value.TrimEnd('/');
        }
    }

    /// <summary>
    /// 商家后台接口的地址和字段名
    /// </summary>
    public static class ApiKeys
    {
        public const string ShopGoodsUrl = "/sydney/api/goodsDataShow/queryGoodsDetailVOList";
        public const string StatDateField = "stat_date";
        public const string DateFormat = "yyyy-MM-dd";
        public const string DaysField = "days";
        public const string ListTypeField = "list_type";
        public const string ListTypeValue = "1";
        public const string ListSortField = "sort_col";
        public const string ListSortValue = "goods_pv";
        public const string LengthField = "length";
        public const string OffsetField = "offset";
        public const string GoodsIdField = "goods_id";
        public const string CategoryField = "cate1_id";
        public const string HttpMethod = "POST";
        public const string CookieHeader = "Cookie";
        public const string JsonContentType = "application/json";
    }

    /// <summary>
    /// 请求字段的默认值
    /// </summary>
    public static class DefaultValues
    {
        public const string Days = "1";
        public const string Length = "20";
        public const string NoValue = "0";
    }

    /// <summary>
    /// 开放平台的公共参数名
    /// </summary>
    public static class Base
    {
        public const string _client_id = "client_id";
        public const string _access_token = "access_token";
        public const string _timestamp = "timestamp";
        public const string _sign = "sign";
        public const string _type = "type";
        public const string _data_type = "data_type";
        public const string _pid = "goods_id";
        public const string _TimestampJson = "JSON";
        public const string _slinestr = "-";
        public static readonly string _newLinestr = Environment.NewLine;
    }
}
