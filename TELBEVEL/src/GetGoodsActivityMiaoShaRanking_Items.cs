using Newtonsoft.Json;
 
namespace TELBEVEL
{
    /// <summary>
    /// type is not checked against data, and data stays null when the "data" key is absent.
    /// </summary>
    public  class GetGoodsActivityMiaoShaRanking_Items
    {
        #region Properties
		
		private int mtype; 
		[JsonProperty("type")]		
		public int type
		{
			get{return mtype;} 
			set{mtype = value;}
		}
		private GetGoodsActivityMiaoShaRanking_Data mdata; 
		[JsonProperty("data")]		
		public GetGoodsActivityMiaoShaRanking_Data data
		{
			get{return mdata;} 
			set{mdata = value;}
		}
        #endregion
    }
}
