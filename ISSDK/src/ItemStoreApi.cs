using System;
using ISSDK.Request;
using ISSDK.Response;

namespace ISSDK
{
    /// <summary>
    /// up_Api接口
    /// </summary>
    public class ItemStoreApi
    {
        private string _apiUrl = string.Empty;
        private string _appKey = string.Empty;
        private string _appSecret = string.Empty;

        /// <summary>
        /// Only the URL is normalized; key and secret are stored exactly as given.
        /// </summary>
        public ItemStoreApi(string apiUrl, string appKey, string appSecret)
        {
            _apiUrl = GetFactApiUrl(apiUrl);
            _appKey = appKey; _appSecret = appSecret;
        }

        private string GetFactApiUrl(string apiUrl)
        {
            if (string.IsNullOrEmpty(apiUrl))
            {
                return "http://itemstore.example/api/excute";
            }
            if (apiUrl.EndsWith("/"))
            {
                apiUrl = apiUrl.TrimEnd('/');
            }
            if (apiUrl.EndsWith("api/excute", StringComparison.OrdinalIgnoreCase))
            {
                return apiUrl;
            }
            return apiUrl + "/api/excute";
        }

        #region ItemSearch

        /// <summary>
        /// 匹配一个商品的SysId
        /// </summary>
        /// <param name="request">商品请求</param>
        /// <returns></returns>
        public OpenResultDto ItemSearch(ItemSearchRequest request, out ItemSearchResponse response)
        {
            // The out value stays null when the result has no body, so callers must check it
            // before use.
            response = null;

            string method = "item.search";
            // Every call builds a fresh client from the stored URL, key and secret. The same
            // pattern repeats in all five methods.
            ApiExcuteClient apiClient = new ApiExcuteClient(_apiUrl, _appKey, _appSecret);
            OpenResultDto result = apiClient.Exqute(method, request, HttpRquestMethodEnum.POST);

            // The body is deserialized only when non-empty; Json.NET throws here if the body is
            // not valid JSON for this type.
            if (!string.IsNullOrEmpty(result.Result))
            {
                response = Newtonsoft.Json.JsonConvert.DeserializeObject<ItemSearchResponse>(result.Result);
            }
            return result;
        }

        #endregion

        #region ItemNameQuery

        /// <summary>
        /// 查询商品名称相似的商品名称列表
        /// </summary>
        /// <param name="request">请求实体</param>
        /// <param name="response"></param>
        /// <returns></returns>
        public OpenResultDto ItemNameQuery(ItemNameQueryRequest request, out ItemNameQueryResponse response)
        {
            response = null;
            string method = "item.namequery";
            ApiExcuteClient apiClient = new ApiExcuteClient(_apiUrl, _appKey, _appSecret);
            OpenResultDto result = apiClient.Exqute(method, request, HttpRquestMethodEnum.POST);

            if (!string.IsNullOrEmpty(result.Result))
            {
                response = Newtonsoft.Json.JsonConvert.DeserializeObject<ItemNameQueryResponse>(result.Result);
            }
            return result;
        }

        #endregion

        #region ItemExist

        /// <summary>
        /// 商品是否存在
        /// </summary>
        /// <param name="request">商品请求</param>
        /// <returns></returns>
        public OpenResultDto ItemExist(ItemExistRequest request, out ItemExistResponse response)
        {
            response = null;

            string method = "item.exist";
            ApiExcuteClient apiClient = new ApiExcuteClient(_apiUrl, _appKey, _appSecret);
            OpenResultDto result = apiClient.Exqute(method, request, HttpRquestMethodEnum.POST);

            if (!string.IsNullOrEmpty(result.Result))
            {
                response = Newtonsoft.Json.JsonConvert.DeserializeObject<ItemExistResponse>(result.Result);
            }
            return result;
        }

        #endregion

        #region ItemGet
        /// <summary>
        ///  获取宝贝信息（包含详情）
        /// </summary>
        /// <param name="request">请求实体</param>
        /// <param name="response"></param>
        /// <returns></returns>
        public OpenResultDto ItemGet(ItemGetRequest request, out ItemGetResponse response)
        {
            response = null;
            string method = "item.get";
            ApiExcuteClient apiClient = new ApiExcuteClient(_apiUrl, _appKey, _appSecret);
            OpenResultDto result = apiClient.Exqute(method, request, HttpRquestMethodEnum.POST);

            if (!string.IsNullOrEmpty(result.Result))
            {
                response = Newtonsoft.Json.JsonConvert.DeserializeObject<ItemGetResponse>(result.Result);
            }
            return result;
        }
        #endregion

        #region ItemUpload

        /// <summary>
        /// 上传商品接口
        /// </summary>
        /// <param name="request"></param>
        /// <param name="response"></param>
        /// <returns></returns>
        public OpenResultDto ItemUpload(ItemUploadRequest request, out ItemUploadResponse response)
        {
            response = null;
            string method = "item.upload";
            ApiExcuteClient apiClient = new ApiExcuteClient(_apiUrl, _appKey, _appSecret);
            OpenResultDto result = apiClient.Exqute(method, request, HttpRquestMethodEnum.POST);

            if (!string.IsNullOrEmpty(result.Result))
            {
                response = Newtonsoft.Json.JsonConvert.DeserializeObject<ItemUploadResponse>(result.Result);
            }
            return result;
        }
        #endregion
    }
}
