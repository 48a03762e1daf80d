using TELBEVEL.Internal;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;

namespace TELBEVEL
{
    public class GetShopGoodsHeatRequest
    {
        private string _cookie;

        private int _index;

        private int _offset;

        private string _cat1Id;

        private string _cat2Id;

        private string _cat3Id;

        private int _days;

        private string _query;

        public string cookie
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return this._cookie;
            }
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                this._cookie = value;
            }
        }

        public int index
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return this._index;
            }
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                this._index = value;
            }
        }

        public int offset
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return this._offset;
            }
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                this._offset = value;
            }
        }

        public string cat_1_id
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return this._cat1Id;
            }
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                this._cat1Id = value;
            }
        }

        public string cat_2_id
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return this._cat2Id;
            }
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                this._cat2Id = value;
            }
        }

        public string cat_3_id
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return this._cat3Id;
            }
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                this._cat3Id = value;
            }
        }

        public int days
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return this._days;
            }
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                this._days = value;
            }
        }

        public string query
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return this._query;
            }
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                this._query = value;
            }
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public GetShopGoodsHeatResponse GetShopItem()
        {
            string text = "https://mobile.yangkeduo.com/proxy/api/api/fmulds/get_shopgoods_heat";
            string dateByUTF = string.Empty;
            IDictionary<string, string> dictionary = new Dictionary<string, string>();
            dictionary.Add("scene", StringTable.GetString(8788));
            dictionary.Add("access", StringTable.GetString(8810));
            dictionary.Add("days", days.ToString() == StringTable.GetString(1924) ? StringTable.GetString(8836) : days.ToString());
            dictionary.Add("offset", offset.ToString() == StringTable.GetString(1924) ? StringTable.GetString(8858) : offset.ToString());
            dictionary.Add("page", (index.ToString() == StringTable.GetString(1924)) ? StringTable.GetString(1924) : (offset * index).ToString());
            if (!string.IsNullOrEmpty(query))
            {
                dictionary.Add("query", query);
            }
            if (!string.IsNullOrEmpty(cat_1_id))
            {
                dictionary.Add("cat_1_id", cat_1_id);
            }
            if (!string.IsNullOrEmpty(cat_2_id))
            {
                dictionary.Add("cat_2_id", cat_2_id);
            }
            if (!string.IsNullOrEmpty(cat_3_id))
            {
                dictionary.Add("cat_3_id", cat_3_id);
            }
            string s = JsonConvert.SerializeObject(dictionary);
            WebRequest webRequest = WebRequest.Create(text);
            webRequest.Method = StringTable.GetString(58);
            byte[] bytes = Encoding.UTF8.GetBytes(s);
            webRequest.Headers.Add(StringTable.GetString(2588), cookie);
            webRequest.ContentType = StringTable.GetString(8954);
            webRequest.ContentLength = Encoding.UTF8.GetByteCount(s);
            try
            {
                Stream requestStream = webRequest.GetRequestStream();
                requestStream.Write(bytes, 0, bytes.Length);
                requestStream.Close();
                WebResponse response = webRequest.GetResponse();
                using (Stream responseStream = response.GetResponseStream())
                {
                    StreamReader streamReader = new StreamReader(responseStream, Encoding.UTF8);
                    dateByUTF = streamReader.ReadToEnd();
                }
            }
            catch (Exception)
            {
            }
            if (string.IsNullOrEmpty(dateByUTF))
            {
                return new GetShopGoodsHeatResponse
                {
                    Body = dateByUTF
                };
            }
            try
            {
                GetShopGoodsHeatResponse getShopGoodsHeatResponse = (GetShopGoodsHeatResponse)global::JsonClassDic.JsonStringToEntity(dateByUTF, typeof(GetShopGoodsHeatResponse));
                if (getShopGoodsHeatResponse == null)
                {
                    return null;
                }
                getShopGoodsHeatResponse.Body = dateByUTF;
                return getShopGoodsHeatResponse;
            }
            catch (Exception)
            {
                return new GetShopGoodsHeatResponse
                {
                    Body = dateByUTF
                };
            }
        }
    }
}
