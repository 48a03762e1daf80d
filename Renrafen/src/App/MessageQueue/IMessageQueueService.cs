namespace App.MessageQueue
{
    using System.Runtime.CompilerServices;
    using Top.Api.Request;
    using Top.Api.Response;
    using Renrafen.ToolBox.Common;

    internal interface IMessageQueueService : IServiceBase
    {
        TmcMessageProduceResponse MessageProduce(TmcMessageProduceRequest request, int shopId);
        TmcMessagesConfirmResponse MessagesConfirm(TmcMessagesConfirmRequest request, int shopId);
        TmcMessagesConsumeResponse MessagesConsume(TmcMessagesConsumeRequest request, int shopId);
    }
}
