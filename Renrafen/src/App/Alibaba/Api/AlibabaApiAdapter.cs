using Renrafen.CommonUtil;
using Renrafen.ToolBox.DbEntity;
using Renrafen.ToolBox.Tool;
using Alibaba.Api;
using Alibaba.Api.Request;
using Alibaba.Api.Response;
using StringResources;
using App.Alibaba.Config;

namespace App.Alibaba.Api
{
	internal class AlibabaApiAdapter : IAPIAlibaba
	{
		private IAPIAlibabaItem item;

		private IAPIAlibabaOrder order;

		public IAPIAlibabaItem Item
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

		public IAPIAlibabaOrder Order
		{
			get
			{
				return order;
			}
			set
			{
				order = value;
			}
		}

		public AlibabaApiAdapter(IAPIAlibabaItem itemApi, IAPIAlibabaOrder orderApi)
		{
			item = null;
			order = null;
			item = itemApi;
			order = orderApi;
		}

		public OfferGetResponse GetOffer(OfferGetRequest request)
		{
			return item.OfferGet(request, 0);
		}

		public CompanyGetResponse GetCompany(CompanyGetRequest request, Sys_shop shop)
		{
			DefaultAlibabaClient client = new DefaultAlibabaClient(ShopCredentials.GetAlibabaGatewayUrl(), ShopCredentials.GetShopAppKey(shop), ShopCredentials.GetShopAppSecret(shop), StringTable.GetString(10810));
			return client.Execute<CompanyGetResponse>(request, "");
		}
	}
}
