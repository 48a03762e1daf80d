using System;
using System.Windows.Forms;
using Renrafen.ToolBox.Tool;

namespace Renrafen.ToolBox.Business.IView
{
    public enum LoginViewEnum
    {
        COMMON_LOGIN_VIEW = 0,
        TAOBAO_LOGIN_VIEW = 1,
    }
}

namespace UseDialog
{
    internal interface IUseDialogView : Renrafen.ToolBox.Common.IViewBase
    {
        bool ShowUseDialog();
    }
}

namespace BackgroundUpdate
{
    internal interface IBackgroundUpdatePresenter : Renrafen.ToolBox.Common.IPresenterBase
    {
        void Start();
        void OnFinish(bool success, string message);
        void OnUpdateBackground();
    }
}

namespace UseDialogMessage
{
    internal interface IUseDialogMessageView : Renrafen.ToolBox.Common.IViewBase
    {
        void ShowUseDialog(string callBackUrl, string loginJumpUrl);
    }
}

namespace LoginDao
{
    internal interface ILoginDao : Renrafen.ToolBox.Common.IDaoBase
    {
        // 登录保存
        void SaveAutoLogin(bool isAutoLogin);
        Renrafen.ToolBox.DbEntity.Sys_user GetLastLoginUser();

    }
}

namespace ToolService
{
    internal interface IToolService : Renrafen.ToolBox.Common.IServiceBase
    {
        ProductView.ProductViewModel GetToolByCode(string toolCode);

        string GetToolSorts(string toolCode);

        System.Collections.Generic.IList<Views.User.UserInfoView> GetProductAsks(string toolCode);
    }
}

namespace LogisticsService
{
    internal interface ILogisticsService : Renrafen.ToolBox.Common.IServiceBase
    {
        Top.Api.Response.LogisticsDummySendResponse SendDummy(Top.Api.Request.LogisticsDummySendRequest req, int timeOut);

        Top.Api.Response.LogisticsOfflineSendResponse SendOffline(Top.Api.Request.LogisticsOfflineSendRequest req, int timeOut);

        Top.Api.Response.LogisticsOnlineSendResponse SendOnline(Top.Api.Request.LogisticsOnlineSendRequest req, int timeOut);

        Top.Api.Response.LogisticsOnlineConfirmResponse ConfirmOnline(Top.Api.Request.LogisticsOnlineConfirmRequest req, int timeOut);

        Top.Api.Response.TradeMemoUpdateResponse MemoUpdate(Top.Api.Request.TradeMemoUpdateRequest req, int timeOut);

        Top.Api.Response.TraderateAddResponse RateAdd(Top.Api.Request.TraderateAddRequest req, int timeOut);

        Top.Api.Response.TraderateListAddResponse RateListAdd(Top.Api.Request.TraderateListAddRequest req, int timeOut);

        Top.Api.Response.TradesSoldGetResponse GetTradesSold(Top.Api.Request.TradesSoldGetRequest req, int timeOut);

        Top.Api.Response.LogisticsOrdersDetailGetResponse GetLogisticsOrdersDetail(Top.Api.Request.LogisticsOrdersDetailGetRequest req, int timeOut);

        Top.Api.Response.TradesSoldIncrementGetResponse GetTradesSoldIncrement(Top.Api.Request.TradesSoldIncrementGetRequest req, int timeOut);

        Top.Api.Response.TradesSoldIncrementvGetResponse GetTradesSoldIncrementv(Top.Api.Request.TradesSoldIncrementvGetRequest req, int timeOut);

        Top.Api.Response.TradeFullinfoGetResponse GetTradeFullinfo(Top.Api.Request.TradeFullinfoGetRequest req, int timeOut);

        Top.Api.Response.TradeGetResponse GetTrade(Top.Api.Request.TradeGetRequest req, int timeOut);

        Top.Api.Response.LogisticsAddressSearchResponse SearchLogisticsAddress(Top.Api.Request.LogisticsAddressSearchRequest req, int timeOut);
    }
}

namespace SortView
{
    internal interface ISortView : Renrafen.ToolBox.Common.IViewBase
    {
        App.ShopSorts.IShopSortPresenter Presenter { get; set; }

        System.Collections.Generic.IList<int> InitialAndShowViewUseDialog(int bitherInt, System.Collections.Generic.IList<ShopSync.Views.ShopSortView2> wcjlp, System.Collections.Generic.IList<int> srars);

        void DisplayRefreshedSort(System.Collections.Generic.IList<ShopSync.Views.ShopSortView2> wcjlp);
    }
}

namespace ShopPresenter
{
    internal interface IShopPresenter : ShopPresenters.IShopPresenter, Renrafen.ToolBox.Common.IPresenterBase
    {
        Renrafen.ToolBox.DbEntity.Sys_shop GetShopBySysIdAndAcount(string note);
    }
}

namespace SsfxItemService
{
    internal interface ISsfxItemService
    {
        SSFXSDK.Response.SSFXItem.CreateItemRelationResponse CreateItemRelation(SSFXSDK.Request.SSFXItem.CreateItemRelationRequest req);

        SSFXSDK.Response.SSFXItem.GetShopListResponse GetShopList(SSFXSDK.Request.SSFXItem.GetShopListRequest req);

        SSFXSDK.Response.SSFXItem.ItemGetDataResponse ItemGetData(SSFXSDK.Request.SSFXItem.ItemGetDataRequest req);

        SSFXSDK.Response.SSFXItem.SaveShopResponse SaveShop(SSFXSDK.Request.SSFXItem.SaveShopRequest req);
    }
}

namespace ToolUseDialog
{
    internal interface IToolUseDialogView : Renrafen.ToolBox.Common.IViewBase
    {
        App.SortSelect.ISortSelectPresenter Presenter { get; set; }

        int ShowUseDialog(int jrzsUserId);

        int ShowUseDialogNew(int jrzsUserId, int shopId);
    }
}

namespace ShopSetPresenter
{
    internal interface IShopSetPresenter : Renrafen.ToolBox.Common.IPresenterBase
    {
        System.Windows.Forms.UserControl ShopSetView { get; }

        /// <summary>
        /// 初始化视图
        /// </summary>
        void InitialView();

        bool AddNewShop();

        bool AddNewTBShop();

        bool AddNewVDianShop();

        bool AddNewShopBySys(int[] ids);

        void OnViewShop(int shopId);

        void OnToolsClick(string code, string p);

        void OnDelShop(int shopId);

        void OnRefreshShop(int shopId);

        /// <summary>
        /// 采集新版的拼多多店铺
        /// </summary>
        /// <param name="shopId"></param>
        void EditNewPDDshop(int shopId);

        /// <summary>
        /// 采集老版的拼多多店铺
        /// </summary>
        /// <param name="shopId"></param>
        void EditOldPDDshop(int shopId);

        bool RefreshPDDCookieNoCode(int shopId);

        void DelShop(int shopId);
    }
}

namespace FenxiaoService
{
    internal interface IFenxiaoService : Renrafen.ToolBox.Common.IServiceBase
    {
        Top.Api.Response.FenxiaoLoginUserGetResponse FenxiaoLoginUserGet(Top.Api.Request.FenxiaoLoginUserGetRequest req, int timeOut);

        Top.Api.Response.FenxiaoOrdersGetResponse GetFenxiaoOrders(Top.Api.Request.FenxiaoOrdersGetRequest req, int timeOut);

        Top.Api.Response.ScitemOutercodeGetResponse GetScitemOutercode(Top.Api.Request.ScitemOutercodeGetRequest req, int timeOut);

        Top.Api.Response.FenxiaoOrderConfirmPaidResponse ConfirmPaidFenxiaoOrder(Top.Api.Request.FenxiaoOrderConfirmPaidRequest req, int timeOut);

        Top.Api.Response.FenxiaoOrderRemarkUpdateResponse UpdateFenxiaoOrderRemark(Top.Api.Request.FenxiaoOrderRemarkUpdateRequest req, int timeOut);

        Top.Api.Response.FenxiaoProductcatsGetResponse GetFenxiaoProductcats(Top.Api.Request.FenxiaoProductcatsGetRequest req, int timeOut);

        Top.Api.Response.FenxiaoProductsGetResponse GetFenxiaoProducts(Top.Api.Request.FenxiaoProductsGetRequest req, int timeOut);

        Top.Api.Response.FenxiaoDealerRequisitionorderGetResponse GetDealerRequisitionorder(Top.Api.Request.FenxiaoDealerRequisitionorderGetRequest req, int timeOut);

        Top.Api.Response.FenxiaoDealerRequisitionorderQueryResponse QueryDealerRequisitionorder(Top.Api.Request.FenxiaoDealerRequisitionorderQueryRequest req, int timeOut);
    }
}

namespace MainView
{
    internal interface IMainView : Renrafen.ToolBox.Common.IViewBase
    {
        StartPagePresenters.IStartPagePresenter Presenter { get; set; }

        System.Windows.Forms.UserControl ToUserControl();

        void DisplayOtherTools(System.Collections.Generic.IList<ProductView.ProductViewModel> toolList);

        void DisplayOrderInfo(System.Collections.Generic.IList<Renrafen.ToolBox.ViewEntity.ShopViewEntity> shopList, int orderNum);

        void DisplayCheckInfo(System.Collections.Generic.Dictionary<int, string> result);
        
        void DisplayNews(string news);

        void DisplayToolTips(System.Collections.Generic.IList<TextEntities.DocumentEntity> tooltips);
    }
}

namespace ConfigService
{
    internal interface IConfigService : Renrafen.ToolBox.Common.IServiceBase
    {
        string GetSysConfig(string sysCode, string userCode, string section, string key);
        string GetUserConfig(string sysCode, string userNick, string section, string key);
        void SetUserConfig(string sysCode, string userNick, string section, string key);

        System.Collections.Generic.Dictionary<string, string> GetUserConfigBySection(string sysCode, string userNick);
    }
}

namespace ConfirmPresenter
{
    internal interface IConfirmPresenter : Renrafen.ToolBox.Common.IPresenterBase
    {
        void Start();

        void OnConfirm(bool success, Exception ex, string message);
    }
}

namespace ShopEditView
{
    internal interface IShopEditView : Renrafen.ToolBox.Common.IViewBase
    {
        void OnSaveSuc();

        void OnSaveFail(Renrafen.ToolBox.ViewEntity.ShopViewEntity shopViewEntity);

        bool ShowViewForAddShop();

        bool ShowViewForEditShop(Renrafen.ToolBox.ViewEntity.ShopViewEntity shopViewEntity);

        bool Turn { get; set; }

        ShopPresenter.IShopPresenter Presenter { get; set; }


    }
}

namespace ToolDao
{
    internal interface IToolDao : Renrafen.ToolBox.Common.IDaoBase
    {
        Renrafen.ToolBox.DbEntity.Tool_productsInfo GetToolByCode(string toolCode);

        string GetToolProductSorts(string toolCode);
    }
}

namespace MessageService
{
    internal interface IMessageService : Renrafen.ToolBox.Common.IServiceBase
    {
        void Start();
        void Stop();

        event Renrafen.ToolBox.IService.HaveGetMsgHandler HaveGetMsg;

        event Renrafen.ToolBox.IService.HaveGetMsgPollingHandler HaveGetMsgPolling;
    }
}

namespace ImageUseDialog
{
    internal interface IImageUseDialogView : Renrafen.ToolBox.Common.IViewBase
    {
        int ShowViewUseDialog(System.Collections.Generic.IList<Renrafen.CommonUtil.BeanWithImg> sortList);
    }
}

namespace ShopEditForm
{
    internal interface IShopEditForm : Renrafen.ToolBox.Common.IViewBase
    {
        ShopPresenter.IShopPresenter Presenter { get; set; }
        void OnSaveSuc();

        void OnSaveFail(Renrafen.ToolBox.ViewEntity.ShopViewEntity shopViewEntity);

        bool ShowViewForAddShop();

        bool ShowViewForEditShop(Renrafen.ToolBox.ViewEntity.ShopViewEntity shopViewEntity);

        bool Turn { get; set; }
    }
}

namespace ToolView
{
    internal interface IToolView : Renrafen.ToolBox.Common.IViewBase
    {
        App.ToolSearch.IToolSearchPresenter Presenter { get; set; }

        void ShowTool(ProductView.ProductViewModel tool, string sortName, System.Collections.Generic.IList<Views.User.UserInfoView> productAsks);

    }
}

namespace ToolBrowsePresenter
{
    internal interface IToolBrowsePresenter : Renrafen.ToolBox.Common.IPresenterBase
    {
        void OnInitialTool(out System.Collections.Generic.IList<Renrafen.ToolBox.Tool.ToolBaseDataTypeEnum> fisrtNeedDataInitial);

        void OnOpenTool(ToolViewBase currentTool);

        /// <summary>
        /// 关闭当前菜单时.事件
        /// </summary>
        void OnCloseTool(out bool stopAction);
    }
}

namespace ItemService
{
    internal interface IItemService : Renrafen.ToolBox.Common.IServiceBase
    {
        Top.Api.Response.ItemCsellerAddResponse ItemCsellerAdd(Top.Api.Request.ItemCsellerAddRequest req, int timeOut);

        Top.Api.Response.ItemSellerGetResponse ItemSellerGet(Top.Api.Request.ItemSellerGetRequest req, int timeOut);

        Top.Api.Response.ItemsSellerListGetResponse ItemSellerListGet(Top.Api.Request.ItemsSellerListGetRequest req, int timeOut);

        Top.Api.Response.ItemUpdateListingResponse Listing(Top.Api.Request.ItemUpdateListingRequest req, int timeOut);

        Top.Api.Response.ItemUpdateDelistingResponse Delisting(Top.Api.Request.ItemUpdateDelistingRequest req, int timeOut);

        Top.Api.Response.ItemDeleteResponse Delete(Top.Api.Request.ItemDeleteRequest req, int timeOut);

        Top.Api.Response.ItemAddResponse Add(Top.Api.Request.ItemAddRequest req, int timeOut);

        Top.Api.Response.ItemUpdateResponse Update(Top.Api.Request.ItemUpdateRequest req, int timeOut, bool isUpdateStore, bool isUpdatePrice);

        //图片
        Top.Api.Response.ItemImgUploadResponse UploadImg(Top.Api.Request.ItemImgUploadRequest req, int timeOut);

        Top.Api.Response.ItemImgDeleteResponse DeleteImg(Top.Api.Request.ItemImgDeleteRequest req, int timeOut);

        Top.Api.Response.ItemPropimgDeleteResponse DeletePropImg(Top.Api.Request.ItemPropimgDeleteRequest req, int timeOut);

        Top.Api.Response.ItemPropimgUploadResponse UploadPropImg(Top.Api.Request.ItemPropimgUploadRequest req, int timeOut);

        Top.Api.Response.ItemsInventoryGetResponse GetInventoryItemList(Top.Api.Request.ItemsInventoryGetRequest req, int timeOut);

        Top.Api.Response.ItemsOnsaleGetResponse GetOnsaleItemList(Top.Api.Request.ItemsOnsaleGetRequest req, int timeOut);

        Top.Api.Response.ItemSkuDeleteResponse DeleteItemSku(Top.Api.Request.ItemSkuDeleteRequest req, int timeOut);

        //模板操作开始
        Top.Api.Response.TmallItemSchemaAddResponse TmallItemSchemaAdd(Top.Api.Request.TmallItemSchemaAddRequest request, int timeOut);

        Top.Api.Response.TmallItemAddSchemaGetResponse TmallItemAddSchemaGet(Top.Api.Request.TmallItemAddSchemaGetRequest request, int timeOut);


        Top.Api.Response.TmallProductAddSchemaGetResponse TmallProductAddSchemaGet(Top.Api.Request.TmallProductAddSchemaGetRequest request, int timeOut);

        Top.Api.Response.TmallProductMatchSchemaGetResponse TmallProductMatchSchemaGet(Top.Api.Request.TmallProductMatchSchemaGetRequest request, int timeOut);

        Top.Api.Response.TmallProductSchemaMatchResponse TmallProductSchemaMatch(Top.Api.Request.TmallProductSchemaMatchRequest request, int timeOut);

        Top.Api.Response.TmallProductSchemaAddResponse TmallProductSchemaAdd(Top.Api.Request.TmallProductSchemaAddRequest request, int timeOut);


        Top.Api.Response.TmallProductUpdateSchemaGetResponse TmallProductUpdateSchemaGet(Top.Api.Request.TmallProductUpdateSchemaGetRequest request, int timeOut);

        Top.Api.Response.TmallProductSchemaUpdateResponse TmallProductSchemaUpdate(Top.Api.Request.TmallProductSchemaUpdateRequest request, int timeOut);

        Top.Api.Response.TmallItemSchemaUpdateResponse TmallItemSchemaUpdate(Top.Api.Request.TmallItemSchemaUpdateRequest request, int timeOut);

        Top.Api.Response.TmallItemUpdateSchemaGetResponse TmallItemUpdateSchemaGet(Top.Api.Request.TmallItemUpdateSchemaGetRequest request, int timeOut);


        Top.Api.Response.TmallProductSchemaGetResponse TmallProductSchemaGet(Top.Api.Request.TmallProductSchemaGetRequest request, int timeOut);

        Top.Api.Response.TmallItemIncrementUpdateSchemaGetResponse TmallItemIncrementUpdateSchemaGet(Top.Api.Request.TmallItemIncrementUpdateSchemaGetRequest request, int timeOut);

        Top.Api.Response.TmallItemSchemaIncrementUpdateResponse TmallItemSchemaIncrementUpdate(Top.Api.Request.TmallItemSchemaIncrementUpdateRequest request, int timeOut);
    }
}

namespace ToolDataAccess
{
    internal interface IToolDataAccess : Renrafen.ToolBox.Common.IDaoBase
    {
        System.Collections.Generic.IList<Renrafen.ToolBox.DbEntity.Tool_productsInfo> GetOtherTools();

        Renrafen.ToolBox.DbEntity.Tool_productsInfo GetToolByCode(string p);

        System.Collections.Generic.IList<Renrafen.ToolBox.DbEntity.Tool_SysInfo> GetToolSysInfo(String p);

        Renrafen.ToolBox.DbEntity.Tool_version GetToolVer(string productCode);

        void UpdateTool(Renrafen.ToolBox.DbEntity.Tool_productsInfo toolModel);

        System.Collections.Generic.IList<Renrafen.ToolBox.DbEntity.Sys_shop> GetShops();

        System.Collections.Generic.IList<TextEntities.DocumentEntity> GetToolTips();

        Renrafen.ToolBox.DbEntity.Sys_shop GetShopById(int shopId);

        void DeleteShop(int shopId);
    }
}

namespace BeanEvents
{
    internal delegate void BeanEventHandler(LinkBarControls.BeanLinkBar sender, Renrafen.CommonUtil.Bean bean);
}

namespace ConfirmView
{
    internal interface IConfirmView : Renrafen.ToolBox.Common.IViewBase
    {
        ConfirmPresenter.IConfirmPresenter Presenter { get; set; }

        void ShowUseDialog(System.Exception ex);
    }
}

namespace UpgradeService
{
    internal interface IUpgradeService : Renrafen.ToolBox.Common.IServiceBase
    {
        Renrafen.ToolBox.DbEntity.Tool_version GetToolVer(string productCode);

        Renrafen.ToolBox.DbEntity.Tool_productsInfo GetToolByCode(string p);

        bool NeedDownloadOrUpdate(string p, out System.Collections.Generic.IList<Renrafen.ApiClient.Upgrade.FileBean> pList, out string errorMsg);

        void StartDownOrUpdate(string productName, string accessToken, System.Collections.Generic.IList<Renrafen.ApiClient.Upgrade.FileBean> resultList);

        event Renrafen.ToolBox.IService.DownOrUpgradeFinishEventHandler DownOrUpgradeFinish;

        event Renrafen.ToolBox.IService.DownOrUpgradeProgressChangedEventHandler DownOrUpgradeProgressChanged;
    }
}

namespace ToolSortDao
{
    internal interface IToolSortDao : Renrafen.ToolBox.Common.IDaoBase
    {
        System.Collections.Generic.IList<Renrafen.ToolBox.DbEntity.Tool_sort> GetToolSortList();

        void UpdateTool(Renrafen.ToolBox.DbEntity.Tool_productsInfo toolModel);

        System.Collections.Generic.IList<Renrafen.ToolBox.DbEntity.Sys_sysInfo> GetSysList();

        #region 新增需要的接口

        int FindAllToolCount(out int pageSum);

        System.Collections.Generic.IList<Renrafen.ToolBox.DbEntity.Tool_productsInfo> FindAllTool(int startIndex, int pageSize);

        /// <summary>
        /// 查询工具不分页
        /// </summary>
        System.Collections.Generic.IList<Renrafen.ToolBox.DbEntity.Tool_productsInfo> FindAllToolNoPage(int sysId);

        /// <summary>
        /// 根据条件查询工具数据量
        /// </summary>
        int FindToolCount(String toolNameSearchArg, int sortId, String toolCodeSearchArg, out int pageSum);

        /// <summary>
        /// 查询工具
        /// </summary>
        System.Collections.Generic.IList<Renrafen.ToolBox.DbEntity.Tool_productsInfo> FindTool(String toolNameSearchArg, int sortId, String toolCodeSearchArg, int startIndex, int pageSize);

        /// <summary>
        /// 查询工具不分页
        /// </summary>
        System.Collections.Generic.IList<Renrafen.ToolBox.DbEntity.Tool_productsInfo> FindToolNoPage(String toolNameSearchArg, int sortId, String toolCodeSearchArg, int sysId);

        System.Collections.Generic.IList<Renrafen.ToolBox.DbEntity.Tool_SysInfo> GetToolSysInfo(String p);

        Renrafen.ToolBox.DbEntity.Tool_version GetToolVer(string productCode);
        #endregion
    }
}

namespace ViewUseDialog
{
    internal interface IViewUseDialog : Renrafen.ToolBox.Common.IViewBase
    {
        /// <summary>
        /// 更新密码
        /// </summary>
        void ShowViewUseDialog(string clickUrl, string shopName, string accessToken, bool isReload, out bool ispass, out string newpwd);

        
    }
}

namespace PropertyService
{
    internal interface IPropertyService : Renrafen.ToolBox.Common.IServiceBase
    {
        void DownloadOrUpdateSysProperty(int sortId);

        void DownloadOrUpdatePropertyDefaultValue(int sortId);

        bool ReDownloadSortProperty(int sortId);
    }
}

namespace ShopView
{
    internal interface IShopView : Renrafen.ToolBox.Common.IViewBase
    {
        void OnSaveSuc();

        void OnSaveFail(Renrafen.ToolBox.ViewEntity.ShopViewEntity shopViewEntity);

        bool ShowViewForAddShop();

        bool ShowViewForEditShop(Renrafen.ToolBox.ViewEntity.ShopViewEntity shopViewEntity);

        ShopPresenter.IShopPresenter Presenter { get; set; }
    }
}

namespace SizeMappingService
{
    internal interface ISizeMappingService : Renrafen.ToolBox.Common.IServiceBase
    {
        //获得尺寸描述ID
        Top.Api.Response.TmallItemSizemappingTemplatesListResponse TmallItemSizemappingTemplatesList(Top.Api.Request.TmallItemSizemappingTemplatesListRequest req, int timeOut);

        Top.Api.Response.TmallItemSizemappingTemplateGetResponse TmallItemSizemappingTemplateGet(Top.Api.Request.TmallItemSizemappingTemplateGetRequest req, int timeOut);
        
        Top.Api.Response.TmallItemSizemappingTemplateDeleteResponse TmallItemSizemappingTemplateDelete(Top.Api.Request.TmallItemSizemappingTemplateDeleteRequest req, int timeOut);

        Top.Api.Response.TmallItemSizemappingTemplateUpdateResponse TmallItemSizemappingTemplateUpdate(Top.Api.Request.TmallItemSizemappingTemplateUpdateRequest req, int timeOut);

        Top.Api.Response.TmallItemSizemappingTemplateCreateResponse TmallItemSizemappingTemplateCreate(Top.Api.Request.TmallItemSizemappingTemplateCreateRequest req, int timeOut);
    }
}

namespace ToolSetView
{
    internal interface IToolSetView : Renrafen.ToolBox.Common.IViewBase
    {
        ShopSavePresenter.IShopSavePresenter Presenter { get; set; }
        void ShowUseDialog(ViewModels.ViewContext systemInfo);
    }
}

namespace VdianOrderService
{
    internal interface IVdianOrderService : Renrafen.ToolBox.Common.IServiceBase
    {
        VdianSdk.Response.Order.VOrderDeliverResponse DeliverOrder(VdianSdk.Request.Order.VOrderDeliverRequest req, int timeOut);

        VdianSdk.Response.Order.VOrderExpressModifyResponse ModifyOrderExpress(VdianSdk.Request.Order.VOrderExpressModifyRequest req, int timeOut);

        VdianSdk.Response.Order.VOrderGetResponse GetOrderDetail(VdianSdk.Request.Order.VOrderGetRequest req, int timeOut);

        VdianSdk.Response.Order.VorderList1Response GetOrderList(VdianSdk.Request.Order.VOrderList1Request req, int timeOut);

        VdianSdk.Response.Order.VOrderPriceModifyResponse ModifyOrderPrice(VdianSdk.Request.Order.VOrderPriceModifyRequest req, int timeOut);

        VdianSdk.Response.Order.VOrderRefundResponse RefundOrder(VdianSdk.Request.Order.VOrderRefundRequest req, int timeOut);

        //商品
        VdianSdk.Response.Product.VGetProductItemResponse VGetProductItem(VdianSdk.Request.Product.VGetProductItemRequest req, int timeOut);

        VdianSdk.Response.Product.VGetProductItemListResponse VGetProductItemList(VdianSdk.Request.Product.VGetProductItemListRequest req, int timeOut);

        VdianSdk.Response.Product.VGetItemDetailResponse VGetItemDetail(VdianSdk.Request.Product.VGetItemDetailRequest req, int timeOut);
        
        VdianSdk.Response.Product.VWareNewAddResponse VWareAdd(VdianSdk.Request.Product.VWareNewAddRequest req, int timeOut);
    }
}

namespace StartStopService
{
    internal interface IStartStopService : Renrafen.ToolBox.Common.IServiceBase
    {
        void Start();
        void Stop();
    }
}

namespace ShopSavePresenter
{
    internal interface IShopSavePresenter : Renrafen.ToolBox.Common.IPresenterBase
    {
        void Start();
        void OnSave(ViewModels.ViewContext result);
    }
}

namespace SysBaseService
{
    internal interface ISysBaseService : Renrafen.ToolBox.Common.IServiceBase
    {
        void StartUpdate();

        //是否是更新状态
        bool InExc { get; }

        void Stop();

        event Renrafen.ToolBox.IService.SysBaseDataProgressChangedEventHanlder SysBaseDataProgressChanged;

        event Renrafen.ToolBox.IService.SysBaseDataProgressFinishEventHanlder SysBaseDataProgressFinish;
    }
}

namespace ToolData
{
    internal interface IUpgradeDao : Renrafen.ToolBox.Common.IDaoBase
    {
        Renrafen.ToolBox.DbEntity.Tool_productsInfo GetProduct(string p);

        Renrafen.ToolBox.DbEntity.Tool_version GetToolVer(string p);

        Renrafen.ToolBox.DbEntity.Tool_productsInfo GetToolByCode(string code);

        void InsertOrUpdateToolVersion(string productCode, string serverVersion);

        string UpgradeDomain { get; }


    }
}

namespace WaybillService
{
    internal interface IWaybillService : Renrafen.ToolBox.Common.IServiceBase
    {
        Top.Api.Response.WlbWaybillICancelResponse WlbWaybillICancel(Top.Api.Request.WlbWaybillICancelRequest req, int timeOut);

        Top.Api.Response.WlbWaybillIPrintResponse WlbWaybillIPrint(Top.Api.Request.WlbWaybillIPrintRequest req, int timeOut);

        Top.Api.Response.WlbWaybillIQuerydetailResponse WlbWaybillIQuerydetail(Top.Api.Request.WlbWaybillIQuerydetailRequest req, int timeOut);

        Top.Api.Response.WlbWaybillIFullupdateResponse WlbWaybillIFullUpdate(Top.Api.Request.WlbWaybillIFullupdateRequest req, int timeOut);

        Top.Api.Response.WlbWaybillIGetResponse WlbWaybillIGet(Top.Api.Request.WlbWaybillIGetRequest req, int timeOut);

        Top.Api.Response.WlbWaybillISearchResponse WlbWaybillISearch(Top.Api.Request.WlbWaybillISearchRequest req, int timeOut);

        Top.Api.Response.WlbWaybillIProductResponse WlbWaybillIProduct(Top.Api.Request.WlbWaybillIProductRequest req, int timeOut);

        Top.Api.Response.LogisticsPartnersGetResponse LogisticsPartnersGet(Top.Api.Request.LogisticsPartnersGetRequest req, int timeOut);

        Top.Api.Response.LogisticsTraceSearchResponse LogisticsTraceSearch(Top.Api.Request.LogisticsTraceSearchRequest req, int timeOut);
    }
}

namespace ToolOpenPresenter
{
    internal interface IToolOpenPresenter : Renrafen.ToolBox.Common.IPresenterBase
    {
        void OnInitialTool(out System.Collections.Generic.IList<Renrafen.ToolBox.Tool.ToolBaseDataTypeEnum> fisrtNeedDataInitial);

        void OnOpenTool(ToolViewBase currentTool);

        /// <summary>
        /// 关闭当前菜单时.事件
        /// </summary>
        void OnCloseTool(out bool stopAction);
    }
}
