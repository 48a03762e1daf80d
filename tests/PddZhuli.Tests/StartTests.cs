using System;
using System.Reflection;
using Renrafen.ToolBox.Common;
using Renrafen.ToolBox.IPresenter;
using Renrafen.ToolBox.Tool;
using Xunit;

namespace PddZhuli.Tests
{
    [Collection("ObjectGetter")]
    public class StartTests
    {
        // Program.Main builds the container from the host's registers; ProgramPresenter.Start sets up the engine and the
        // ToolServer facades (InitBaseEngine), then asks the container for each presenter of the chain, up to the main window's
        [Fact]
        public void TheHostContainerResolvesEveryPresenterAndServiceOfTheStart()
        {
            Assembly host = Assembly.Load("Renrafen");
            // as ProgramPresenter.Start, the database is created or upgraded (DbUpdatePresenter) before the main window reads it
            object dbUpdater = Activator.CreateInstance(host.GetType("ShopDbRepair.ToolDbUpdater"), BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic,
                null, new[] { Activator.CreateInstance(host.GetType("DbSchemaUpdater.DbUpdater"), true) }, null);
            dbUpdater.GetType().GetMethod("UpdateDb").Invoke(dbUpdater, new object[] { null, null });
            ObjectGetter.Container = ContainerBuilderFactory.GetContainerBuilderFromAssebly(host).Build();
            IProgramPresenter program = ObjectGetter.GetPresenter<IProgramPresenter>();
            program.GetType().GetMethod("InitBaseEngine", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(program, null);

            Assert.NotNull(ToolServer.ShopData);
            Assert.NotNull(ToolServer.ConfigData);
            Assert.NotNull(ToolServer.Pdd);
            Assert.NotNull(ToolServer.Alibaba);
            Assert.NotNull(ToolServer.UpgradeToolDb);
            MethodInfo resolve = typeof(Autofac.IContainer).GetMethod("Resolve", Type.EmptyTypes);
            foreach (string name in new[] { "SkinPresenters.ISkinPresenter", "ConfirmPresenter.IConfirmPresenter",
                "App.DbMaintenance.IDbMaintenancePresenter", "App.LoginForm.ILoginFormPresenter", "StartablePresenter.IStartablePresenter",
                "BackgroundUpdate.IBackgroundUpdatePresenter", "UpgradeServices.IUpgradeService", "App.MainFrame.IMainFramePresenter" })
            {
                Assert.NotNull(resolve.MakeGenericMethod(host.GetType(name, true)).Invoke(ObjectGetter.Container, null));
            }
        }
    }
}
