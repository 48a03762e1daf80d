using System.Collections.Generic;
using System.Net;
using System.IO;
using Newtonsoft.Json ;



namespace TELBEVEL
{
    public class GetGroupListRequest
    {
        private string goods_id;
        
        public string GoodsId
        {
            get { return this.goods_id; }
            set { this.goods_id = value; }
        }

        public GetGroupListResponse GetGroupList()
        {
            string requestUrl = "http://groups.example:18001/getlocalgroup.ashx?goods_id=" + GoodsId + "&kuandu=0";
            HttpWebRequest pcrequest1 = (HttpWebRequest)WebRequest.Create(requestUrl);
            pcrequest1.Timeout = 15000;
            pcrequest1.Method = "GET";
            string htmldata = PostDateFunc.GetDateByUTF8(pcrequest1);
            if (string.IsNullOrEmpty(htmldata))
            {
                GetGroupListResponse emptyResponse = new GetGroupListResponse();
                emptyResponse.Body = htmldata;
                return emptyResponse;
            }



            GetGroupListResponse getGroupListResponse ;
            try
            {
                getGroupListResponse  = (GetGroupListResponse)JsonClassDic.JsonStringToEntity(htmldata, typeof(GetGroupListResponse));
                if (getGroupListResponse == null)
                    return null;
                getGroupListResponse.Body = htmldata;
                try
                {
                    List<localGroup> localGroupList = new List<localGroup>();
                    if (getGroupListResponse.local_groupStrList !=null && getGroupListResponse.local_groupStrList.Count > 0)
                    {
                        foreach (var item in getGroupListResponse.local_groupStrList)
                        {
                            localGroup lG = (localGroup)JsonClassDic.JsonStringToEntity(item, typeof(localGroup));
                            localGroupList.Add(lG);
                        }
                       
                    }
                    getGroupListResponse.local_groupList = localGroupList;
                }
                catch 
                {


                }


                return getGroupListResponse;
            }
            catch 
            {
                GetGroupListResponse emptyResponse = new GetGroupListResponse();
                emptyResponse.Body = htmldata;
                return emptyResponse;
            }

            
        }





    }
}
