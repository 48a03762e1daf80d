using System.Collections.Generic;

using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.Web;
using Renrafen.CommonUtil;


namespace TELBEVEL
{
    public class GoodInfo3
    {
        private string goodsId;

        private string goodsName;

        private string shortName;

        private string normalPrice;

        private string marketPrice;

        private string thumbUrl;

        private group groupInfo;

        private GoodInfo3_ad adInfo;

        private string mallId;

        private string count;

        [JsonProperty("goods_id")]
        public string goods_id
        {
            get
            {
                return goodsId;
            }
            set
            {
                goodsId = value;
            }
        }

        [JsonProperty("goods_name")]
        public string goods_name
        {
            get
            {
                return goodsName;
            }
            set
            {
                goodsName = value;
            }
        }

        [JsonProperty("short_name")]
        public string short_name
        {
            get
            {
                return shortName;
            }
            set
            {
                shortName = value;
            }
        }

        [JsonProperty("normal_price")]
        public string normal_price
        {
            get
            {
                return normalPrice;
            }
            set
            {
                normalPrice = value;
            }
        }

        [JsonProperty("market_price")]
        public string market_price
        {
            get
            {
                return marketPrice;
            }
            set
            {
                marketPrice = value;
            }
        }

        [JsonProperty("thumb_url")]
        public string thumb_url
        {
            get
            {
                return thumbUrl;
            }
            set
            {
                thumbUrl = value;
            }
        }

        [JsonProperty("group")]
        public group group
        {
            get
            {
                return groupInfo;
            }
            set
            {
                groupInfo = value;
            }
        }

        [JsonProperty("ad")]
        public GoodInfo3_ad ad
        {
            get
            {
                return adInfo;
            }
            set
            {
                adInfo = value;
            }
        }

        [JsonProperty("mall_id")]
        public string mall_id
        {
            get
            {
                return mallId;
            }
            set
            {
                mallId = value;
            }
        }

        [JsonProperty("cnt")]
        public string cnt
        {
            get
            {
                return count;
            }
            set
            {
                count = value;
            }
        }
    }


    public class group
    {
        private string groupPrice;

        private string customerNum;

        [JsonProperty("price")]
        public string price
        {
            get
            {
                return groupPrice;
            }
            set
            {
                groupPrice = value;
            }
        }

        [JsonProperty("customer_num")]
        public string customer_num
        {
            get
            {
                return customerNum;
            }
            set
            {
                customerNum = value;
            }
        }
    }

    public class GoodInfo3_ad
    {
        private string needAdLogoValue;

        private double maxCost;

        private int costType;

        private double initBid;

        private List<Exp_listItem> expList;

        private List<int> optList;

        private int requestOpt;

        private long triggerGoodsId;

        private double triggerWeight;

        private int subTarget;

        private int mallId;

        private int matchType;

        private double matchLevel;

        private double meliValue;

        private string cacheSearchId;

        private int sceneId;

        private long goodsId;

        private List<int> cateList;

        private int locationType;

        private string searchId;

        private int targetValue;

        private int adId;

        private double bidPower;

        private double matchWeight;

        private int scenesType;

        private string bidValue;

        private int planId;

        [JsonProperty("needAdLogo")]
        public string needAdLogo
        {
            get
            {
                return needAdLogoValue;
            }
            set
            {
                needAdLogoValue = value;
            }
        }

        [JsonProperty("max_cost")]
        public double max_cost
        {
            get
            {
                return maxCost;
            }
            set
            {
                maxCost = value;
            }
        }

        [JsonProperty("cost_type")]
        public int cost_type
        {
            get
            {
                return costType;
            }
            set
            {
                costType = value;
            }
        }

        [JsonProperty("init_bid")]
        public double init_bid
        {
            get
            {
                return initBid;
            }
            set
            {
                initBid = value;
            }
        }

        [JsonProperty("exp_list")]
        public List<Exp_listItem> exp_list
        {
            get
            {
                return expList;
            }
            set
            {
                expList = value;
            }
        }

        [JsonProperty("opt_list")]
        public List<int> opt_list
        {
            get
            {
                return optList;
            }
            set
            {
                optList = value;
            }
        }

        [JsonProperty("request_opt")]
        public int request_opt
        {
            get
            {
                return requestOpt;
            }
            set
            {
                requestOpt = value;
            }
        }

        [JsonProperty("trigger_goods_id")]
        public long trigger_goods_id
        {
            get
            {
                return triggerGoodsId;
            }
            set
            {
                triggerGoodsId = value;
            }
        }

        [JsonProperty("trigger_weight")]
        public double trigger_weight
        {
            get
            {
                return triggerWeight;
            }
            set
            {
                triggerWeight = value;
            }
        }

        [JsonProperty("sub_target")]
        public int sub_target
        {
            get
            {
                return subTarget;
            }
            set
            {
                subTarget = value;
            }
        }

        [JsonProperty("mall_id")]
        public int mall_id
        {
            get
            {
                return mallId;
            }
            set
            {
                mallId = value;
            }
        }

        [JsonProperty("match_type")]
        public int match_type
        {
            get
            {
                return matchType;
            }
            set
            {
                matchType = value;
            }
        }

        [JsonProperty("match_level")]
        public double match_level
        {
            get
            {
                return matchLevel;
            }
            set
            {
                matchLevel = value;
            }
        }

        [JsonProperty("meli")]
        public double meli
        {
            get
            {
                return meliValue;
            }
            set
            {
                meliValue = value;
            }
        }

        [JsonProperty("cache_search_id")]
        public string cache_search_id
        {
            get
            {
                return cacheSearchId;
            }
            set
            {
                cacheSearchId = value;
            }
        }

        [JsonProperty("scene_id")]
        public int scene_id
        {
            get
            {
                return sceneId;
            }
            set
            {
                sceneId = value;
            }
        }

        [JsonProperty("goods_id")]
        public long goods_id
        {
            get
            {
                return goodsId;
            }
            set
            {
                goodsId = value;
            }
        }

        [JsonProperty("cate_list")]
        public List<int> cate_list
        {
            get
            {
                return cateList;
            }
            set
            {
                cateList = value;
            }
        }

        [JsonProperty("location_type")]
        public int location_type
        {
            get
            {
                return locationType;
            }
            set
            {
                locationType = value;
            }
        }

        [JsonProperty("search_id")]
        public string search_id
        {
            get
            {
                return searchId;
            }
            set
            {
                searchId = value;
            }
        }

        [JsonProperty("target")]
        public int target
        {
            get
            {
                return targetValue;
            }
            set
            {
                targetValue = value;
            }
        }

        [JsonProperty("ad_id")]
        public int ad_id
        {
            get
            {
                return adId;
            }
            set
            {
                adId = value;
            }
        }

        [JsonProperty("bid_power")]
        public double bid_power
        {
            get
            {
                return bidPower;
            }
            set
            {
                bidPower = value;
            }
        }

        [JsonProperty("match_weight")]
        public double match_weight
        {
            get
            {
                return matchWeight;
            }
            set
            {
                matchWeight = value;
            }
        }

        [JsonProperty("scenes_type")]
        public int scenes_type
        {
            get
            {
                return scenesType;
            }
            set
            {
                scenesType = value;
            }
        }

        [JsonProperty("bid")]
        public string bid
        {
            get
            {
                return bidValue;
            }
            set
            {
                bidValue = value;
            }
        }

        [JsonProperty("plan_id")]
        public int plan_id
        {
            get
            {
                return planId;
            }
            set
            {
                planId = value;
            }
        }
    }



    public class Exp_listItem
    {
        private string bucketValue;

        private string nameValue;

        private string expValue;

        private string strategyValue;

        [JsonProperty("bucket")]
        public string bucket
        {
            get
            {
                return bucketValue;
            }
            set
            {
                bucketValue = value;
            }
        }

        [JsonProperty("name")]
        public string name
        {
            get
            {
                return nameValue;
            }
            set
            {
                nameValue = value;
            }
        }

        [JsonProperty("exp")]
        public string exp
        {
            get
            {
                return expValue;
            }
            set
            {
                expValue = value;
            }
        }

        [JsonProperty("strategy")]
        public string strategy
        {
            get
            {
                return strategyValue;
            }
            set
            {
                strategyValue = value;
            }
        }
    }

}
