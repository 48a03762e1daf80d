namespace Renrafen.ToolBox.Business.Service.ToolServer.Taobao
{
    /// <summary>
    /// 店铺的淘宝授权上下文（应用、会话、卖家）
    /// </summary>
    public class TopContext
    {
        public string AppKey { get; set; }

        public string SessionKey { get; set; }

        public string Signature { get; set; }

        public long UserId { get; set; }

        public string UserNick { get; set; }
    }
}
