using System;
using System.IO;
using System.Reflection;
using Autofac.Builder;
using jalrero.PDDZhuliItem.Dao;
using jalrero.PDDZhuliItem.IDao;
using jalrero.PDDZhuliItem.IService;
using jalrero.PDDZhuliItem.Service;
using Renrafen.ToolBox.Common;
using Xunit;

namespace PddZhuli.Tests
{
    // ObjectGetter.Container is one for the whole program: tests that set it run one at a time
    [Collection("ObjectGetter")]
    public class ToolBoxCommonTests
    {
        // a tool plug-in is loaded from its folder, its IRegisterBase classes are run into the program's container,
        // and its classes are resolved through ObjectGetter, as ToolLoading.ToolAssemblyLoader does (PDDZhuliItem's registers)
        [Fact]
        public void ToolAssembliesLoadedFromAFolderAreRegisteredAndResolved()
        {
            ObjectGetter.Container = ContainerBuilderFactory.GetContainerBuilderFromAssebly(typeof(ObjectGetter).Assembly).Build();
            string dir = ToolFolder();
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "jalrero.PDDZhuliItem.Register.dll"), Path.Combine(dir, "jalrero.PDDZhuliItem.Register.dll"));

            foreach (Assembly assembly in AssemblyLoader.Singleton.LoadAssembliesOnlyInPath(dir, true, true))
            {
                ContainerBuilder builder = ContainerBuilderFactory.GetContainerBuilderFromAssebly(assembly);
                builder.Build(ObjectGetter.Container);
            }

            Assert.IsType<OrderListService>(ObjectGetter.GetService<IOrderListService>());
            Assert.NotSame(ObjectGetter.GetService<IOrderListService>(), ObjectGetter.GetService<IOrderListService>());
            Assert.IsType<jalrero.PDDZhuliItem.Dao.ToolDao>(ObjectGetter.GetDao<IToolDao>());
            Assert.ThrowsAny<Exception>(() => ObjectGetter.GetViewByName<IViewBase>("Tool_None"));
        }

        // a tool's assemblies are handed out for registering once; later passes hand out all of them
        // (to find the tool's view); files that are not assemblies are passed over
        [Fact]
        public void AssemblyLoaderHandsOutNewAssembliesOnlyOnce()
        {
            string dir = ToolFolder();
            Directory.CreateDirectory(Path.Combine(dir, "sub"));
            File.Copy(typeof(ObjectGetter).Assembly.Location, Path.Combine(dir, "sub", "Common.dll"));
            File.WriteAllText(Path.Combine(dir, "native.dll"), "not an assembly");
            File.WriteAllText(Path.Combine(dir, "readme.txt"), "");
            AssemblyLoader loader = AssemblyLoader.Singleton;

            Assert.Empty(loader.LoadAssembliesOnlyInPath(dir, false, true));
            Assert.Same(typeof(ObjectGetter).Assembly, Assert.Single(loader.LoadAssembliesOnlyInPath(dir, true, true)));
            Assert.Empty(loader.LoadAssembliesOnlyInPath(dir, true, true));
            Assert.Single(loader.LoadAssembliesOnlyInPath(dir, true, false));
            Assert.Empty(loader.LoadAssembliesOnlyInPath(Path.Combine(dir, "none"), true, false));
        }

        // the work behind a progress bar runs with the caller's arguments; its result and its error come back to the caller
        [Fact]
        public void ExcuteUseProgessBarReturnsTheResultAndTheError()
        {
            Assert.Equal(5, ExcuteUseProgessBar.Excute("sum", p => (int)p[0] + (int)p[1], 2, 3));
            InvalidOperationException error = Assert.Throws<InvalidOperationException>(
                () => ExcuteUseProgessBar.Excute("fail", p => { throw new InvalidOperationException("failed"); }));
            Assert.Equal("failed", error.Message);
        }

        private static string ToolFolder()
        {
            string dir = Path.Combine(Path.GetTempPath(), "WKTOOLS", Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }
    }
}
