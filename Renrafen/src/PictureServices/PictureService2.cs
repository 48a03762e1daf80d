namespace PictureServices;

using App.PictureService;
using ShopLookup;
using Renrafen.ToolBox.Common;
using Top.Api.Request;
using Top.Api.Response;
using TopApi;

internal class PictureService2 : IPictureService, IServiceBase
{
	[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	public PictureUploadResponse UploadPicture(PictureUploadRequest request, int shopSequence)
	{
		// Each call builds a new client for the given shop and keeps none. Uploads use
		// BuildToolInfo with fixed flags, while category lookups use CreateToolInfo.
		TopApiClient topClient = ShopLookup2.BuildToolInfo(shopSequence, false, false, false, true);
		return topClient.ExecuteRequest<PictureUploadResponse>(request);
	}

	[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	public PictureCategoryGetResponse GetPictureCategory(PictureCategoryGetRequest request, int shopSequence)
	{
		TopApiClient topClient = ShopLookup2.CreateToolInfo(shopSequence);
		return topClient.ExecuteRequest<PictureCategoryGetResponse>(request);
	}
}
