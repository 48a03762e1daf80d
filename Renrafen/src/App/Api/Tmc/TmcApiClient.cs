using Renrafen.ToolBox.Tool;
using Top.Api.Request;
using Top.Api.Response;
using Renrafen.CommonUtil;
using Renrafen.ToolBox.Common;
using App.MessageQueue;

namespace App.Api.Tmc
{
    /// <summary>
    /// Forwards each TMC message call to the injected IMessageQueueService unchanged. A null
    /// service is not rejected here and only fails when a method is first called.
    /// </summary>
    class TmcApiClient:IAPITaobaoTmc
    {
        private IMessageQueueService Impl;

        public TmcApiClient(IMessageQueueService e)
        {
            Impl = null;
            Impl = e;
        }

        public TmcMessageProduceResponse MessageProduce(TmcMessageProduceRequest request, int userId)
        {
            return Impl.MessageProduce(request, userId);
        }

        public TmcMessagesConfirmResponse MessagesConfirm(TmcMessagesConfirmRequest request, int userId)
        {
            return Impl.MessagesConfirm(request, userId);
        }

        public TmcMessagesConsumeResponse MessagesConsume(TmcMessagesConsumeRequest request, int userId)
        {
            return Impl.MessagesConsume(request, userId);
        }
    }
}
