using System.Collections.Generic;
using Newtonsoft.Json;
 
namespace TELBEVEL
{
    public  class GetGoodsActivityMiaoShaRankingResponse
    {
        #region Properties
		
		/// <summary>
		/// Body has no JsonProperty, so it binds to a "Body" key by its own name; it can hold the
		/// raw response text.
		/// </summary>
		private string body;
        public string Body
        {
            get { return body; }
            set { body = value; }
        }
		/// <summary>
		/// Absent in the JSON, this stays 0.
		/// </summary>
		private int nserver_time; 
		[JsonProperty("server_time")]		
		public int server_time
		{
			get{return nserver_time;} 
			set{nserver_time = value;}
		}
		/// <summary>
		/// Null when the JSON has no "items" key.
		/// </summary>
		private IList<GetGoodsActivityMiaoShaRanking_Items> litems; 
		[JsonProperty("items")]		
		public IList<GetGoodsActivityMiaoShaRanking_Items> items
		{
			get{return litems;} 
			set{litems = value;}
		}
        #endregion
    }
}
