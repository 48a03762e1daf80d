using System.Collections.Generic;

namespace jalrero.PDDZhuliItem.DbEntity.ViewEntity
{
    public class OrderAndProductDetailEntity
    {
        /// <summary>
        /// These are public fields, not properties, so property-only binding will not see them.
        /// </summary>
        public Bill_order billOrder;
        public IList<Bill_orderProduct> billOrderProductList;
    }
}
