using System.Collections.Generic;

namespace jalrero.PDDZhuliItem.DbEntity.ViewEntity
{
    public class OrderGridColumnAndDataEntity
    {
        /// <summary>
        /// The three lists stay null until assigned. Unite defaults to false.
        /// </summary>
        public IList<Bill_gridColumn> billGridColumnList { get; set; }
        public IList<Bill_column> billColumnList { get; set; }
        public IList<Bill_order> billOrderList { get; set; }
        /// <summary>
        /// 打开订单列表方式
        /// </summary>
        public bool Unite { get; set; }

        /// <summary>
        /// 打开订单列表方式的条件(当打开方式为（Unite=true合并）显示此条件)
        /// </summary>
        public Dictionary<string, string> dicUnite { get; set; }
    }
}
