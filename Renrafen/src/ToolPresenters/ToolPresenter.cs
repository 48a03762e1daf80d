namespace ToolPresenters
{
    /// <summary>
    /// Opens the download/upgrade view inside a tool window and detaches its child controls on
    /// close.
    /// </summary>
    internal class ToolPresenter : App.ToolLauncher.IToolLaunchPresenter, Renrafen.ToolBox.Common.IPresenterBase
    {
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public ToolPresenter()
        {
            Core.AppStartup.Initialize();
        }

        /// <param name="types"></param>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void OnInitialTool(out System.Collections.Generic.IList<Renrafen.ToolBox.Tool.ToolBaseDataTypeEnum> types)
        {
            // Callers receive null, not an empty list, so they must check for null before
            // enumerating.
            types = null;
        }

        /// <param name="e"></param>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void OnOpenTool(Renrafen.ToolBox.Tool.ToolViewBase e)
        {
            // The presenter is looked up on every open rather than cached.
            App.DownloadUpgrade.IDownloadUpgradePresenter o = Renrafen.ToolBox.Common.ObjectGetter.GetPresenter<App.DownloadUpgrade.IDownloadUpgradePresenter>();
            e.DisplayView(o.DownOrUpgradeToolView);
        }

        /// <param name="disposing"></param>
        /// <param name="e"></param>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void OnCloseTool(bool disposing, Renrafen.ToolBox.Tool.ToolViewBase e, out bool iscancel)
        {
            iscancel = false;
			// Controls are only detached on a normal close. When disposing, or with no view,
			// nothing is touched.
			if (e != null && !disposing)
            {
                // Copying the controls first avoids removing from the collection while indexing
                // it, which would shift the remaining items and skip every other control.
                System.Collections.Generic.IList<System.Windows.Forms.Control> list = new System.Collections.Generic.List<System.Windows.Forms.Control>();
                for (int i = 0; i < e.Controls.Count; i++)
                {
                    list.Add(e.Controls[i]);
                }
                foreach (System.Windows.Forms.Control contl in list)
                {
                    e.Controls.Remove(contl);
					contl.Parent = null;
                    // Download progress views also have all their bars cleared after being
                    // detached.
                    if (contl is App.ProgressView.IDownloadProgressView)
                    {
                        App.ProgressView.IDownloadProgressView progressView = contl as App.ProgressView.IDownloadProgressView;
                        if (progressView != null) progressView.RemoveAllProgressBar();
                    }

                }
            }
        }
    }
}
