namespace App.ServiceLifecycle
{
    using Renrafen.ToolBox.Common;

    internal interface IMessagePollingService : IServiceBase
    {
        void Start();
        void Stop();
    }
}
