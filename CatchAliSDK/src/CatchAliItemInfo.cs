using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace CatchAliSDK
{
    /// <summary>
    /// 按商品链接采集1688商品
    /// </summary>
    public class CatchAliItemInfo
    {
        /// <summary>
        /// 采集链接中offer/后的商品；ret为采到的个数，msg为价格，NumIid为商品id
        /// </summary>
        public IList<ItemAlibabaEntity> CatchAli(string url, out int ret, out string msg, out long NumIid)
        {
            IList<ItemAlibabaEntity> list = new List<ItemAlibabaEntity>();
            ret = 0;
            msg = string.Empty;
            Match match = Regex.Match(url ?? "", @"offer(?:Id=|/|detail_|detail/)(\d+)", RegexOptions.IgnoreCase);
            NumIid = match.Success ? long.Parse(match.Groups[1].Value) : 0;
            if (NumIid == 0)
            {
                return list;
            }
            ItemAlibabaEntity item = new CatchAli().GetItemResponse(NumIid.ToString(), url);
            if (item != null)
            {
                msg = item.Price;
                list.Add(item);
            }
            ret = list.Count;
            return list;
        }
    }
}
