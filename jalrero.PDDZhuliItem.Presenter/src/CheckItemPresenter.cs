using System;
using Renrafen.ToolBox.Tool;
using jalrero.PDDZhuliItem.DbEntity;
using jalrero.PDDZhuliItem.IPresenter;

namespace jalrero.PDDZhuliItem.Presenter
{
    /// <summary>
    /// 上传前检查商品：标题不能含违禁词设置中的词；返回错误信息，通过时为空
    /// </summary>
    public class CheckItemPresenter : ICheckItemPresenter
    {
        public string CheckItem(Sp_pddItem item)
        {
            string words = ToolServer.ConfigData.GetUserConfig("PddCheck", "ContrabandWords", "ContrabandWords", "");
            foreach (string word in words.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
            {
                if ((item.Goods_name ?? "").Contains(word))
                {
                    return "标题含有违禁词：" + word;
                }
            }
            return "";
        }
    }
}
