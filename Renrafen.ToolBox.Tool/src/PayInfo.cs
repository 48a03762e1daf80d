namespace Renrafen.ToolBox.Tool
{
    //支付信息类
    public class PayInfo
    {
        //产品code
        public string ServiceCode { get; set; }
        //是否需要支付 just for  pdd zhu li（自开发）服务费处理
        public bool NeedPay { get; set; }
        //是否包含子产品code
        public bool HasChildService { get; set; }
        //充值信息用于提醒收费
        public string ChargeInfo { get; set; }
        //提示信息的标题（取消按钮）
        public string Title { get;set; }
    }
}
