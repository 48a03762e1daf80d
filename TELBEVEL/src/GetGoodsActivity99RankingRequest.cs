using System.Net;
using Newtonsoft.Json;
using System.IO;
using Renrafen.CommonUtil;
namespace TELBEVEL
{
    public class GetGoodsActivity99RankingRequest
    {
        public string Q { get; set; }
        public string Tab_id { get; set; }
        public int Size { get; set; }
        public int Page { get; set; }

        public GetGoodsActivity99RankingResponse GetGoodsCategory()
        {
            string url = "http://api.pinduoduo.com/api/kiwi/get_goods?Q=" + Q + "&tab_id=" + Tab_id + "";
            if (Q == "new_red_packet")
            {
                url = "http://api.pinduoduo.com/api/kiwi/red_packet_category?Qr_channel=1&tab_id=" + Tab_id + "";
            }
            else if (Q == "theme_subject") {
                url = "http://api.pinduoduo.com/api/kiwi/theme/hotsale/" + Tab_id + "?refer_page_name=index&refer_page_id=10006_1479112106_16811&refer_page_sn=10006";
            }
            else if(Q == "flash_sales" || Q== "cloud_special")
            {
                url = "http://api.pinduoduo.com/api/kiwi/flash_sales?refer_page_type=396&refer_page_condition=201609226006&category_type=normal&tab_id=" + Tab_id + "";
            }


            if (Size!=0)
            {
                url = url + "&size=" + Size ;
            }
            else
            {
                url = url + "&size=100";
            }
            if (Page != 0)
            {
                url = url + "&page=" + Page;
            }
            else
            {
                url = url + "&page=1";
            }
            HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create(url);
            httpWebRequest.Timeout = 2000;
            httpWebRequest.Method = "Get";
            string responseContent = PostDateFunc.GetDateByUTF8(httpWebRequest);
            if (string.IsNullOrEmpty(responseContent))
            {
                GetGoodsActivity99RankingResponse response_Null = new GetGoodsActivity99RankingResponse();
                response_Null.Body = responseContent;
                return response_Null;
            }
            else
            {
                try
                {

                    GetGoodsActivity99RankingResponse response = (GetGoodsActivity99RankingResponse)JsonClassDic.JsonStringToEntity(responseContent, typeof(GetGoodsActivity99RankingResponse));
                    if (response != null)
                    {
                        response.Body = responseContent;
                        return response;
                    }
                    else
                    {
                        return null;
                    }
                }
                catch
                {
                    GetGoodsActivity99RankingResponse response = new GetGoodsActivity99RankingResponse();
                    response.Body = responseContent;
                    return response;
                }
            }
        }
    }
}
