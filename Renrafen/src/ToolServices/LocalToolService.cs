using System.Collections.Generic;
using System.Data;
using System.Text;
using ConfigAccess;
using ProductView;
using Renrafen.ToolBox.Common;
using Renrafen.ToolBox.DbEntity;
using Renrafen.CommonUtil;
using Renrafen.DataUtil;
using Views.User;

namespace ToolServices
{
    /// <summary>
    /// 工具首页的数据（从本地库 tool_productsInfo、tool_productSort、tool_sort 读取）
    /// </summary>
    class LocalToolService : AppConfigBase, ToolService.IToolService, IServiceBase
    {
        #region IToolService 成员

        /// <summary>
        /// 工具的信息
        /// </summary>
        public ProductViewModel GetToolByCode(string toolCode)
        {
            Tool_productsInfo tool = base.GetToolByCode(toolCode);
            if (tool == null)
            {
                return null;
            }
            ProductViewModel model = new ProductViewModel();
            model.SetProductInfo(tool);
            model.SetProductTitle(tool.Name);
            return model;
        }

        /// <summary>
        /// 工具所属的分类名称，以逗号隔开
        /// </summary>
        public string GetToolSorts(string toolCode)
        {
            string sql = "select s.name from tool_productSort p inner join tool_sort s on s.code=p.sortcode where p.productcode={0} order by s.ordernum";
            DataTable dt = CreateSession().GetDataTable(sql, toolCode);
            StringBuilder sorts = new StringBuilder();
            foreach (DataRow row in dt.Rows)
            {
                if (sorts.Length > 0)
                {
                    sorts.Append(",");
                }
                sorts.Append(DataConvert.ToString(row[0]));
            }
            return sorts.ToString();
        }

        /// <summary>
        /// 工具的用户评价（本地库不存评价）
        /// </summary>
        public IList<UserInfoView> GetProductAsks(string toolCode)
        {
            return new List<UserInfoView>();
        }

        #endregion
    }
}
