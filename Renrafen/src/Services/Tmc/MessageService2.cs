using Top.Api.Request;
using Top.Api.Response;

namespace Services.Tmc
{
    class MessageService2 : App.MessageQueue.IMessageQueueService, Renrafen.ToolBox.Common.IServiceBase
    {
        public TmcMessageProduceResponse MessageProduce(TmcMessageProduceRequest request, int pAccId)
        {

            TopApi.TopApiClient api = ShopLookup.ShopLookup2.CreateToolInfo(pAccId);

            return api.ExecuteRequest<Top.Api.Response.TmcMessageProduceResponse>(request);

        }

        public TmcMessagesConfirmResponse MessagesConfirm(TmcMessagesConfirmRequest request, int pAccId)
        {

            TopApi.TopApiClient api = ShopLookup.ShopLookup2.CreateToolInfo(pAccId);

            return api.ExecuteRequest<Top.Api.Response.TmcMessagesConfirmResponse>(request);
        }

        public TmcMessagesConsumeResponse MessagesConsume(TmcMessagesConsumeRequest request, int pAccId)
        {

            TopApi.TopApiClient api = ShopLookup.ShopLookup2.CreateToolInfo(pAccId);

            return api.ExecuteRequest<Top.Api.Response.TmcMessagesConsumeResponse>(request);
        }
    }
}
