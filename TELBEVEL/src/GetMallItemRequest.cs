using System.Net;

namespace TELBEVEL
{//获取店铺信息
   
    public class GetMallItemRequest
    {
        //mallId 店铺Id int类型
        private int mallId;
        public int MallId { get => mallId; set => mallId = value; }

        public GetMallItemResponse GetMallItem()
        {
            // Only MallId varies in the query. Order, page 1 and size 50 are fixed.
            string url = "http://apiv2.pinduoduo.com/api/gindex/mall/get_mall_item?mallId=" + MallId + "&rankType=desc&page=1&size=50";
            
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
            // Timeout is in milliseconds, so the call gives up after 2 seconds.
            request.Timeout = 2000;
            request.Method = "GET";
            string soureceData = PostDateFunc.GetDateByUTF8(request);

            if(string.IsNullOrEmpty(soureceData))
            {
                GetMallItemResponse Response1 = new GetMallItemResponse();
                Response1.Body = soureceData;
                return Response1;
            }

            try
            {
                GetMallItemResponse Response = (GetMallItemResponse)JsonClassDic.JsonStringToEntity(soureceData, typeof(GetMallItemResponse));
                if(Response == null) { return null; }
                Response.Body = soureceData;
                return Response;
            } catch
            { 
            GetMallItemResponse Response = new GetMallItemResponse();
            Response.Body = soureceData;
                return Response;
             }
        }
    }
}
