using System.Net;
using Newtonsoft.Json;

namespace TELBEVEL
{
    public  class  OnSaleRequest
    {
        private  string _cookie;

        public  string cookie
        {
            get {
    return this._cookie;
}
            set {
    this._cookie = value;
}
        }
        
        private  string _mallId;

        public  string mall_id
        {
            get {
    return this._mallId;
}
            set {
    this._mallId = value;
}
        }
        
        private  string _goodsId;

        public  string goodsId
        {
            get {
    return this._goodsId;
}
            set {
    this._goodsId = value;
}
        }
 

        public OnSaleResponse OnSale()
        {
            string url = "http://mms.pinduoduo.com/mangkhut/mms/recentOrderList?ts=1567584492559&pageNumber=1&pageSize=20&orderSnList=&keyWord=&statusList=&productIds="+ goodsId + "&orderGroupStatuses=&afterSaleStatuses=&complaintStatus=&ecTaxStatus=&remarkStatus=&isHaitao=&isJxOrder=&urgeShippingStatus=&timeType=1&limit=forward&_pag_name=mms_recent_order_list&_pag_code=14002&verifyL2=false";
                                                        
                                                        HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create(ApiConfig.interfaceUrl(url));
                                                
                                                                                                        httpWebRequest.Timeout = 15000;
                                                        httpWebRequest.Method = "GET";
                                                                                                        httpWebRequest.Headers.Add("cookie", this.cookie); 
                                                        
        string Body = PostDateFunc.GetDate(httpWebRequest);
       
        if (string.IsNullOrEmpty(Body))
        {
           var result = new  OnSaleResponse();
           result.Body=Body;
           return result;

        }
        else
        {
            try
            {
                
                var BackResult = (OnSaleResponse)JsonClassDic.JsonStringToEntity(Body, typeof(OnSaleResponse));
                if (BackResult != null)
                    BackResult.Body = Body;
                return BackResult;
            }
            catch
            {
                var result = new OnSaleResponse();
                result.Body = Body;
                return result;
            }
           
        }


    }

    }
}
