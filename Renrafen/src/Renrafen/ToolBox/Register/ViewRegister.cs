using Autofac.Builder;
using Renrafen.ToolBox.Business.IView;
using Renrafen.ToolBox.Business.View;
using Renrafen.ToolBox.Common;
using Renrafen.ToolBox.IView;
using Renrafen.ToolBox.Tool;
using Renrafen.ToolBox.View;
using Renrafen.ToolBox.ViewEntity;

namespace Renrafen.ToolBox.Register
{
    public class ViewRegister : IRegisterBase
    {
        public void AddRegister(ContainerBuilder builder)
        {
            builder.Register<global::App.Tools.Views.ToolView2>().As<ToolViewBase>().Named(SysToolEnum.Tool_StartPage.ToString());
            builder.Register<global::ShopSetToolView>().As<ToolViewBase>().Named(SysToolEnum.Tool_ShopSet.ToString());
            builder.Register<global::SysToolViews.Tool_DownOrUpgradeView>().As<ToolViewBase>().Named(SysToolEnum.Tool_DownOrUpgrade.ToString()).SingletonScoped();
            builder.Register<global::App.Login.Views.LoginForm2>().As<global::LoginViews.ILoginView>().Named(LoginViewEnum.COMMON_LOGIN_VIEW.ToString());
            builder.Register<global::ReportView>().As<global::App.ProgressView.IDownloadProgressView>();
            builder.Register<global::MainShell.MainForm>().As<global::App.MainView.IMainView>();
            builder.Register<global::ShopTools.ShopManagementView>().As<global::MainView.IMainView>();
            builder.Register<global::ProgressDialog.ProgressForm>().As<global::App.UseDialog.IUseDialogView>();
            builder.Register<global::OrderView>().As<global::UseDialog.IUseDialogView>();
            builder.Register<global::App.Dialogs.ErrorDialog>().As<global::ConfirmView.IConfirmView>();
            builder.Register<global::App.Views.Progress.ProgressForm>().As<global::ProgressViews.IProgressView>();
            builder.Register<global::SortPicker.SortPickerForm>().As<global::ToolUseDialog.IToolUseDialogView>();
            builder.Register<global::SortSelection.SortSelectDialog>().As<global::SortView.ISortView>();
            builder.Register<global::ShopListViews.ShopListView>().As<global::App.ShopList.IShopListView>();
            builder.Register<global::ShopManagement.ShopEditForm2>().As<global::ShopEditForm.IShopEditForm>();
            builder.Register<global::ShopAccount.ShopBindingForm>().As<global::ShopView.IShopView>();
            builder.Register<global::ShopSelection.ShopSelectionForm>().As<global::ImageUseDialog.IImageUseDialogView>();
            builder.Register<global::ShopAuthorization.ShopEditForm2>().As<global::ShopEditView.IShopEditView>();
            builder.Register<global::ShopBinding.ShopEditForm2>().As<global::ShopEditTurnViews.IShopEditTurnView>();
            builder.Register<global::TaobaoShopAuthorization.ShopEditForm2>().As<global::ShopEditViews.IShopEditView>();
            builder.Register<global::App.ShopAuth.ShopEditForm2>().As<global::App.ShopEditing.IShopEditView>();
            builder.Register<global::App.ToolDetail.ToolDetailView>().As<global::ToolView.IToolView>();
            builder.Register<global::UsageSelection.UsageSelectionForm>().As<global::App.UseDialogHost.IUseDialogHostView>();
            builder.Register<global::UseDialogs.UseDialog2>().As<global::ToolSetView.IToolSetView>();
            builder.Register<global::AboutDialog.AboutForm>().As<global::UseDialogMessage.IUseDialogMessageView>();
            builder.Register<global::App.Views.Tools.ToolsForm>().As<global::UseToolView.IUseToolView>();
            builder.Register<global::ToolBox.Business.Orders.OrderDetailView>().As<global::ToolBox.Business.Orders.OrderDetailView>();
            builder.Register<MsgRemindView>().As<IMsgRemindView>();
            builder.Register<global::MessageForms.MessageForm>().As<global::App.ToolPolling.IToolPollingView>();
            builder.Register<SelectStartupFileView>().As<global::ViewUseDialog.IViewUseDialog>();
        }

    }
}
