namespace App.ServiceLifecycle
{
    using Core2.ToolBox.Common;

    internal interface IMessagePollingService : IServiceBase
    {
        void Start();
        void Stop();
    }
}
