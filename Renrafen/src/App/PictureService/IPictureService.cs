namespace App.PictureService
{
    using System.Runtime.CompilerServices;
    using Top.Api.Request;
    using Top.Api.Response;
    using Renrafen.ToolBox.Common;
    using Renrafen.ToolBox.DbEntity;

    internal interface IPictureService : IServiceBase
    {
        PictureCategoryGetResponse GetPictureCategory(PictureCategoryGetRequest request, int shopId);
        PictureUploadResponse UploadPicture(PictureUploadRequest request, int shopId);
    }
}
