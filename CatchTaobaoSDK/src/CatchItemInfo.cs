using System.Collections.Generic;
using System.Text.RegularExpressions;
using CatchTaobaoSDK.JsonEntity;

namespace CatchTaobaoSDK
{
    /// <summary>
    /// 按商品链接采集淘宝/天猫商品
    /// </summary>
    public class CatchItemInfo
    {
        /// <summary>
        /// 采集链接中id=的商品；ret为采到的个数，msg为店铺价格（范围价格的最低值），NumIid为商品id
        /// </summary>
        public IList<ItemTaobaoEntity> CatchTaobao(string url, out int ret, out string msg, out long NumIid)
        {
            IList<ItemTaobaoEntity> list = new List<ItemTaobaoEntity>();
            ret = 0;
            msg = string.Empty;
            Match match = Regex.Match(url ?? "", @"[?&]id=(\d+)");
            NumIid = match.Success ? long.Parse(match.Groups[1].Value) : 0;
            if (NumIid == 0)
            {
                return list;
            }
            long num;
            ItemTaobaoEntity item = new Catch().GetItemResponse(NumIid.ToString(), false, out msg, out num);
            if (item != null)
            {
                list.Add(item);
            }
            ret = list.Count;
            return list;
        }
    }
}
