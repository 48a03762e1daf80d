namespace jalrero.PDDZhuliItem.DbEntity
{
    /// <summary>
    /// Per-carrier summary totals. It is a plain holder: nothing here keeps counts and fees
    /// consistent with each other.
    /// </summary>
    public class ExpressCountData
    {
        private string _expressCompanyName;
        private int _orderCount;
        private int _expressCount;
        private int _expressId;
        private decimal _orderFee;
        private decimal _generalExpressFee;
        private decimal _specialExpressFee;

        /// <summary>
        /// 快递公司名称
        /// </summary>
        public string ExpressComanyName
        {
            // The property name is spelled ExpressComanyName while the field is
            // _expressCompanyName; bindings must use the property name as written.
            get { return _expressCompanyName; }
            set { _expressCompanyName = value; }
        }

        /// <summary>
        /// 配置订单数量
        /// </summary>
        public int OrderCount
        {
            get { return _orderCount; }
            set { _orderCount = value; }
        }

        /// <summary>
        /// 配置物流数量
        /// </summary>
        public int ExpressCount
        {
            get { return _expressCount; }
            set { _expressCount = value; }
        }

        /// <summary>
        /// 快递id
        /// </summary>
        public int ExpressId
        {
            get { return _expressId; }
            set { _expressId = value; }
        }

        /// <summary>
        /// 商品费用
        /// </summary>
        public decimal OrderFee
        {
            get { return _orderFee; }
            set { _orderFee = value; }
        }

        /// <summary>
        /// 运费
        /// </summary>
        public decimal GeneralExpressFee
        {
            get { return _generalExpressFee; }
            set { _generalExpressFee = value; }
        }

        /// <summary>
        /// 偏远地区运费
        /// </summary>
        public decimal SpecialExpressFee
        {
            // Kept separate from GeneralExpressFee; neither property adds the other in.
            get { return _specialExpressFee; }
            set { _specialExpressFee = value; }
        }
    }
}
