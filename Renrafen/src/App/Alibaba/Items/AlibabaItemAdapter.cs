using Renrafen.ToolBox.Tool;
using Alibaba.Api.Request;
using Alibaba.Api.Response;
using AlibabaApiCore;

namespace App.Alibaba.Items
{
	/// <summary>
	/// Each member passes its request and companyId unchanged to the same-named method of
	/// offerService and returns that result as is. Nothing is checked, cached, retried or caught
	/// here, so any exception from the service reaches the caller.
	/// </summary>
	internal class AlibabaItemAdapter : IAPIAlibabaItem
	{
		private IOfferService offerService;

		public AlibabaItemAdapter(IOfferService service)
		{
			offerService = null;
			// The service is stored without a null check. A null service only fails later, with a
			// NullReferenceException on the first call.
			offerService = service;
		}

		public OfferGetPublishOfferListResponse PublishOfferListGet(OfferGetPublishOfferListRequest request, int companyId)
		{
			return offerService.PublishOfferListGet(request, companyId);
		}

		public OfferGetAllOfferListResponse AllOfferListGet(OfferGetAllOfferListRequest request, int companyId)
		{
			return offerService.AllOfferListGet(request, companyId);
		}

		public OfferGetResponse OfferGet(OfferGetRequest request, int companyId)
		{
			return offerService.OfferGet(request, companyId);
		}

		public ProductAttributesGetResponse ProductAttributesGet(ProductAttributesGetRequest request, int companyId)
		{
			return offerService.ProductAttributesGet(request, companyId);
		}

		/// <summary>
		/// Stock, modify, new and delete calls change data on the service side. A second call sends
		/// the request again rather than reusing an earlier result.
		/// </summary>
		public OfferModifyStockResponse OfferModifyStock(OfferModifyStockRequest request, int companyId)
		{
			return offerService.OfferModifyStock(request, companyId);
		}

		public OfferModifyIncrementResponse OfferModifyIncrement(OfferModifyIncrementRequest request, int companyId)
		{
			return offerService.OfferModifyIncrement(request, companyId);
		}

		public OfferModifyResponse OfferModify(OfferModifyRequest request, int companyId)
		{
			return offerService.OfferModify(request, companyId);
		}

		public OfferNewResponse OfferNew(OfferNewRequest request, int companyId)
		{
			return offerService.OfferNew(request, companyId);
		}

		public OffersModifyResponse OffersModify(OffersModifyRequest request, int companyId)
		{
			return offerService.OffersModify(request, companyId);
		}

		public OfferDeleteResponse OfferDelete(OfferDeleteRequest request, int companyId)
		{
			return offerService.OfferDelete(request, companyId);
		}

		public CategoryGetSelfCatlistResponse CategoryGetSelfCatlist(CategoryGetSelfCatlistRequest request, int companyId)
		{
			return offerService.CategoryGetSelfCatlist(request, companyId);
		}

		public IbankAlbumListResponse IbankAlbumList(IbankAlbumListRequest request, int companyId)
		{
			return offerService.IbankAlbumList(request, companyId);
		}

		public IbankAlbumGetResponse IbankAlbumGet(IbankAlbumGetRequest request, int companyId)
		{
			return offerService.IbankAlbumGet(request, companyId);
		}

		public IbankImageUploadResponse IbankImageUpload(IbankImageUploadRequest request, int companyId)
		{
			return offerService.IbankImageUpload(request, companyId);
		}

		public DeliveryTemplateListResponse DeliveryTemplateList(DeliveryTemplateListRequest request, int companyId)
		{
			return offerService.DeliveryTemplateList(request, companyId);
		}
	}
}
