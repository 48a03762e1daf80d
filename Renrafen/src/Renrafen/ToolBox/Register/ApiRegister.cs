using Renrafen.ToolBox.Common;
using Renrafen.ToolBox.Tool;
using Renrafen.ToolBox.Tool.SysAPI;
using Autofac.Builder;
using ItemApi;
using PictureApi;
using App.Api.Logistics;
using ShopSync.Tools;
using FenxiaoApi;
using App.Api.Tmc;
using App.Wuliu.Tool;
using App.Api.Extra;
using App.Wuliu.Waybill;
using Tmall.SizeMapping;
using App.Alibaba.Items;
using AlibabaOrderAdapter;
using PddGoodsApi;
using SsfxAdapter;
using VdianAdapter;

namespace Renrafen.ToolBox.Register
{
    /// <summary>
    /// 注册平台接口（ToolServer的淘宝、1688、拼多多、微店接口所用的各子接口）
    /// </summary>
    public class ApiRegister : IRegisterBase
    {
        public void AddRegister(ContainerBuilder builder)
        {
            builder.Register<ItemApiForwarder>().As<IAPITaobaoItem>();
            builder.Register<PictureApiWrapper>().As<IAPITaobaoPicture>();
            builder.Register<TradeApiClient>().As<IAPITaobaoTrade>();
            builder.Register<TaobaoProductTool>().As<IAPITaobaoProduct>();
            builder.Register<FenxiaoApiAdapter>().As<IAPITaobaoFenxiao>();
            builder.Register<TmcApiClient>().As<IAPITaobaoTmc>();
            builder.Register<TaobaoLogisticsTool>().As<IAPITaobaoWuliu>();
            builder.Register<ExtraApiClient>().As<IAPITaobaoMa>();
            builder.Register<TaobaoLogisticsNewTool>().As<IAPITaobaoWuliuNew>();
            builder.Register<TmallSizeMappingApi>().As<IAPITmallItemSizeMapping>();
            builder.Register<AlibabaItemAdapter>().As<IAPIAlibabaItem>();
            builder.Register<AlibabaOrderGateway>().As<IAPIAlibabaOrder>();
            builder.Register<PddGoodsApiClient>().As<IAPIPDDItem>();
            builder.Register<SsfxItemApi>().As<IAPISSFX>();
            builder.Register<VdianOrderApi>().As<IAPIVDianOrder>();
        }
    }
}
