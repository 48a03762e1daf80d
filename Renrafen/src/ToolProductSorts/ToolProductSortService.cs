using System.Collections.Generic;
using ToolProductSorts;
using ConfigAccess;
using ToolDao;
using Renrafen.ToolBox.DbEntity;
using Renrafen.CommonUtil;
using Renrafen.ToolBox.Common;
using Renrafen.DataUtil;

namespace ToolProductSorts
{
    class ToolProductSortService : AppConfigBase, IToolDao, IDaoBase
    {
        public string GetToolProductSorts(string code)
        {
            //获取小组件分类
            string sql = "ToolCode=? order by OrderNum";
            Session session = CreateSession();
            IList<Tool_productSort> lst = session.GetEntityListByWhere<Tool_productSort>(sql, new object[]{code}, new string[]{"SortCode"});

            string strSorts=Tool_productSort.ConnectValuesWithChar(lst, "SortCode", WrapCharType.SingleQuote, true);
            if (string.IsNullOrEmpty(strSorts))
            {
                return string.Empty;
            }

            //获取已排序的分类集
            sql = "SortCode in(" + strSorts + ") order by OrderNum";
            IList<Tool_sort> lstSorts = session.GetEntityListByWhere<Tool_sort>(sql, null, new string[] { "Code" });
            return Tool_sort.ConnectValuesWithChar(lstSorts, "Code", WrapCharType.Non, true);
        }
    }
}
