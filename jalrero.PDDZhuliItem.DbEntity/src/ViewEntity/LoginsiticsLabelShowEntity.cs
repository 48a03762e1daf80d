namespace jalrero.PDDZhuliItem.DbEntity.ViewEntity
{
    /// <summary>
    /// Every flag defaults to false, so a fresh instance has every option off.
    /// </summary>
    public class LoginsiticsLabelShowEntity
    {
        public bool ProNameIsShow { get; set; }
        public bool ProShortNameIsShow { get; set; }
        public bool ProCodeIsShow { get; set; }
        public bool ProSellPropertyIsShow { get; set; }
        public bool Nums { get; set; }
        public bool ProNumsIsShow { get; set; }

        public bool BillNum { get; set; }

        public bool BuyerNickname { get; set; }

        public bool ShopName { get; set; }

        //买家留言
        public bool BuyerMessage { get; set; }
        //卖家留言
        public bool SalerMessage { get; set; }
    }
}
