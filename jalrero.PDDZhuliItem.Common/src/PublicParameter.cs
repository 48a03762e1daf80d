namespace jalrero.PDDZhuliItem.Common
{
    public class PublicParameter
    {
        public static string taobaoPattern = "(http://mdetail\\.tmall\\.com/venus/spu_detail|http://chaoshi\\.detail\\.tmall\\.com/item|http://item\\.(\\w*\\.)?taobao\\.com/item|http://spu\\.tmall\\.com/spu_detail|http://item\\.(\\w*\\.)?taobao\\.com/auction/item_detail|http://item\\.tmall\\.com/item|http://detail\\.tmall\\.com/venus/spu_detail|http://detail\\.tmall\\.com/item|http://(\\w*\\.)?tmall\\.com/detail/view_detail|http://(\\w*\\.)*taobao\\.com/item|http://detail\\.tmall\\.hk/hk/item)\\.htm.*[?&](item_num_id|ItemId|item_id|default_item_id|id|mallstItemId)=(?<itemCode>\\d*)";
        /// <summary>
        /// Every alternative names its capture itemCode. .NET allows the duplicate group name, and
        /// the value comes from whichever alternative matched.
        /// </summary>
        public static string paipaiPattern = "http://auction\\d\\.paipai\\.com/search/0/(?<itemCode>\\w*)|http://auction\\d\\.paipai\\.com/(?<itemCode>\\w*)|http://beauty\\.paipai\\.com/.*[?&]info=(?<itemCode>\\w*)|http://item\\.wanggou\\.com/search/0/(?<itemCode>\\w*)|http://item\\.wanggou\\.com/(?<itemCode>\\w*)";
        /// <summary>
        /// Ids here are \d+, so a match always yields at least one digit.
        /// </summary>
        public static string alibabaPattern = "http://detail\\.china\\.alibaba\\.com/buyer/offerdetail/(?<itemCode>\\d+)|http://wholesale\\.china\\.alibaba\\.com/.*?offerId=(?<itemCode>\\d+)|http://detail\\.china\\.alibaba\\.com/page/offerdetail_(?<itemCode>\\d+).htm|http://detail\\.china\\.alibaba\\.com/offer/(?<itemCode>\\d+)\\.htm|http://[\\S]*((\\.com)|(\\.cn))/offer/(?<itemCode>\\d+)|http://detail\\.1688\\.com/buyer/offerdetail/(?<itemCode>\\d+)|http://wholesale\\.1688\\.com/.*?offerId=(?<itemCode>\\d+)|http://detail\\.1688\\.com/page/offerdetail_(?<itemCode>\\d+)\\.htm|http://detail\\.1688\\.com/offer/(?<itemCode>\\d+)\\.htm|http://(\\w*\\.)?(\\w*\\.)\\.1688\\.com/.*?offerId=(?<itemCode>\\d+)";
    }
}
