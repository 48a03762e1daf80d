using System;
using Top.Api.Request;
using Top.Api.Response;
using Renrafen.CommonUtil;
using Renrafen.ToolBox.Tool;
using ShopLookup;
using TopApi;

namespace App.Taobao.Api
{
	internal class TaobaoApiAdapter : IAPITaobao
	{
		private IAPITaobaoWuliu wuliu;

		private IAPITaobaoItem item;

		private IAPITaobaoPicture picture;

		private IAPITaobaoTrade trade;

		private IAPITaobaoProduct product;

		private IAPITaobaoFenxiao fenxiao;

		private IAPITaobaoTmc tmc;

		private IAPITaobaoMa ma;

		private IAPITaobaoWuliuNew wuliuNew;

		private IAPITmallItemSizeMapping tmallItemSizeMapping;

		public IAPITaobaoFenxiao Fenxiao
		{
			get
			{
				return fenxiao;
			}
			set
			{
				fenxiao = value;
			}
		}

		public IAPITaobaoItem Item
		{
			get
			{
				return item;
			}
			set
			{
				item = value;
			}
		}

		public IAPITaobaoPicture Picture
		{
			get
			{
				return picture;
			}
			set
			{
				picture = value;
			}
		}

		public IAPITaobaoTrade Trade
		{
			get
			{
				return trade;
			}
			set
			{
				trade = value;
			}
		}

		public IAPITaobaoWuliu Wuliu
		{
			get
			{
				return wuliu;
			}
			set
			{
				wuliu = value;
			}
		}

		public IAPITaobaoProduct Product
		{
			get
			{
				return product;
			}
			set
			{
				product = value;
			}
		}

		public IAPITaobaoTmc Tmc
		{
			get
			{
				return tmc;
			}
			set
			{
				tmc = value;
			}
		}

		public IAPITaobaoWuliuNew WuliuNew
		{
			get
			{
				return wuliuNew;
			}
			set
			{
				wuliuNew = value;
			}
		}

		public IAPITmallItemSizeMapping TmallItemSizeMapping
		{
			get
			{
				return tmallItemSizeMapping;
			}
			set
			{
				tmallItemSizeMapping = value;
			}
		}

		public IAPITaobaoMa Ma
		{
			get
			{
				return ma;
			}
			set
			{
				ma = value;
			}
		}

		public TaobaoApiAdapter(IAPITaobaoItem itemApi, IAPITaobaoPicture pictureApi, IAPITaobaoTrade tradeApi, IAPITaobaoProduct productApi, IAPITaobaoFenxiao fenxiaoApi, IAPITaobaoTmc tmcApi, IAPITaobaoWuliu wuliuApi, IAPITaobaoMa maApi, IAPITaobaoWuliuNew wuliuNewApi, IAPITmallItemSizeMapping tmallItemSizeMappingApi)
		{
			wuliu = null;
			item = null;
			picture = null;
			trade = null;
			product = null;
			fenxiao = null;
			tmc = null;
			ma = null;
			wuliuNew = null;
			tmallItemSizeMapping = null;
			wuliu = wuliuApi;
			item = itemApi;
			picture = pictureApi;
			trade = tradeApi;
			product = productApi;
			fenxiao = fenxiaoApi;
			tmc = tmcApi;
			ma = maApi;
			wuliuNew = wuliuNewApi;
			tmallItemSizeMapping = tmallItemSizeMappingApi;
		}

		public UserSellerGetResponse UserSellerGet(UserSellerGetRequest request, int shopId)
		{
			TopApiClient client = ShopLookup2.CreateToolInfo(shopId);
			return client.ExecuteRequest<UserSellerGetResponse>(request);
		}

		public SellercatsListGetResponse GetSellercatsList(string nick)
		{
			SellercatsListGetRequest sellercatsListGetRequest = new SellercatsListGetRequest();
			sellercatsListGetRequest.Nick = nick;
			SellercatsListGetRequest request = sellercatsListGetRequest;
			TopApiClient client = ShopLookup2.CreateToolInfo(0);
			return client.ExecuteRequest<SellercatsListGetResponse>(request);
		}

		public DateTime TaobaoTime
		{
			get
			{
				return DateTime.Now - global::Alibaba.Api.DefaultAlibabaClient.TIME_SPAN;
			}
		}
	}
}
