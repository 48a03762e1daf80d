#region

using Autofac.Builder;
using Renrafen.ToolBox.Common;
using Renrafen.ToolBox.ViewEntity;

#endregion

namespace Renrafen.ToolBox.Register
{
    public class ViewEntityRegister : IRegisterBase
    {
        /// <summary>
        /// Registers the view entity types with the container so they can be resolved later.
        /// </summary>
        public void AddRegister(ContainerBuilder builder)
        {
            builder.Register<LoginModels.LoginViewEntity>();
            builder.Register<ShopSync.Views.ShopSortView2>();
            builder.Register<ShopViewEntity>();
        }

    }
}
