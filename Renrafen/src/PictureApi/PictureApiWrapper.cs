namespace PictureApi
{
    using Renrafen.ToolBox.Tool;
    using Top.Api.Request;
    using Top.Api.Response;

    internal class PictureApiWrapper : IAPITaobaoPicture
    {
        private App.PictureService.IPictureService pictureService;

        public PictureApiWrapper(App.PictureService.IPictureService service)
        {
            pictureService = null;
            pictureService = service;
        }

        public PictureUploadResponse UploadPicture(PictureUploadRequest request, int option)
        {
            return pictureService.UploadPicture(request, option);
        }

        public PictureCategoryGetResponse GetPictureCategory(PictureCategoryGetRequest request, int option)
        {
            return pictureService.GetPictureCategory(request, option);
        }
    }
}
