using System.Collections.Generic;
using System.Windows.Forms;
using Renrafen.ToolBox.Common;
using System.Web;
using Renrafen.CommonUtil;
using App.ToolSearch;
using App.MainFrame;
using ToolView;
using ToolService;
using ProductView;
using Views.User;

namespace ToolLaunching
{
    /// <summary>
    /// 工具首页Presenter
    /// </summary>
    internal class ToolLaunchPresenter : IToolSearchPresenter, IPresenterBase
    {
        IToolView view;
        IToolService toolService;

        public ToolLaunchPresenter(IToolView view, IToolService toolService)
        {
            this.view = view;
            // The view gets its presenter back-reference here, so its events can reach this
            // instance.
            view.Presenter = this;
            this.toolService = toolService;           
        }

        /// <summary>
        /// 暴露view本身
        /// </summary>
        public System.Windows.Forms.UserControl View
        {
            get
            {
                // This is null when the view is not a UserControl.
                return view as System.Windows.Forms.UserControl;
            }
        }

        /// <summary>
        /// 初始化工具首页
        /// </summary>
        public void Start(string domainKey)
        {
            //工具的数据
            ProductViewModel toolInfo = toolService.GetToolByCode(domainKey);
            
            // All three lookups run before the view is shown, in one ShowTool call.
            string toolSorts = toolService.GetToolSorts(domainKey);

            IList<UserInfoView> toolAsks = toolService.GetProductAsks(domainKey);
            view.ShowTool(toolInfo, toolSorts, toolAsks);
        }

        /// <summary>
        /// 打开子工具
        /// </summary>
        public void OnOpenTool(string subDomainKey, string subName)
        {
            // An empty key opens nothing.
            if (string.IsNullOrEmpty(subDomainKey))
            {
                return;
            }
            IMainFramePresenter presenter = ObjectGetter.GetPresenter<IMainFramePresenter>();
            presenter.OpenTool(subDomainKey, subName, null);
        }

        /// <summary>
        /// 意见反馈
        /// </summary>
        public void OnSuggest(string content, string phone)
        {
            // The fallback URL is used only when the config has no path/suggestForm entry.
            string url = Renrafen.CommonUtil.AppConfig.GetConfig("path", "suggestForm", "http://feedback.example/suggest.aspx");
            url = Renrafen.CommonUtil.UrlUtil.AddParmToUrl(url, "userid", CurrentLoginUser.Sequence);
            // Content and phone are URL-encoded so spaces and '&' cannot split the query string.
            // The userid is appended as is.
            url = Renrafen.CommonUtil.UrlUtil.AddParmToUrl(url, "content", HttpUtility.UrlEncode(content));
            url = Renrafen.CommonUtil.UrlUtil.AddParmToUrl(url, "phone", HttpUtility.UrlEncode(phone));
            Renrafen.CommonUtil.UrlUtil.OpenUrlUseDefaultBrowser(url);
        }
        
    }
}
