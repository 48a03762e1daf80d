using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Renrafen.ToolBox.Common;
using Renrafen.ToolBox.Business.Service;
using Renrafen.ToolBox.Tool;
using System.Reflection;
using Renrafen.CommonUtil;
using ToolViewPresenter;
using ToolAssemblyServices;

namespace ToolViewLocating
{
    /// <summary>
    /// 工具视图类
    /// </summary>
    internal class ToolViewLocator : IToolViewPresenter, IPresenterBase
    {
        IToolAssemblyService assemblyService;
        public ToolViewLocator(IToolAssemblyService view)
        {
            this.assemblyService = view;            
        }

        /// <summary>
        /// 窗体是否已经加载过工具
        /// </summary>
        public bool IsLoaded(string toolCode)
        {
            return assemblyService.IsLoaded(toolCode);
        }

        /// <summary>
        /// 根据在程序集中工具的类型获得视图
        /// </summary>
        public ToolViewBase GetToolView(string toolCode)
        {
            ToolViewBase toolView = null;
            // A null or empty assembly list returns null.
            IList<Assembly> asblys = assemblyService.GetToolAsemblys(toolCode);
            if (asblys == null || asblys.Count <= 0)
            {
                return toolView;
            }

            // Assemblies are tried in list order, and the first one that yields a view wins.
            for (int i = 0; i < asblys.Count; i++)
            {
                toolView = TryLoadToolView(asblys[i]);               
                if (toolView != null)
                {
                    break;
                }
            }

            return toolView;
        }

        private ToolViewBase TryLoadToolView(Assembly asbly)
        {
            ToolViewBase toolView = null;
            try
            {
                Type[] allType = asbly.GetTypes();
                for (int j = 0; j < allType.Length; j++)
                {
                    Type parent = allType[j].BaseType;
                    // Only direct subclasses of ToolViewBase match. A class derived from such a
                    // subclass is skipped.
                    if (parent == typeof(ToolViewBase))
                    {
                        // This needs a public parameterless constructor. Exceptions other than
                        // ReflectionTypeLoadException propagate to the caller.
                        toolView = (ToolViewBase)Activator.CreateInstance(allType[j]);
                        break;                        
                    }
                }
            }
            catch (ReflectionTypeLoadException ex)
            {
                // If any type fails to load, no view comes from this assembly. The errors are
                // logged and null is returned, so the next assembly is tried.
                if (ex.LoaderExceptions != null)
                {
                    for (int i = 0; i < ex.LoaderExceptions.Length; i++)
                    {
                        Log.WriteLog(ex.LoaderExceptions[i]);
                    }
                }
                else
                {
                    Log.WriteLog(ex);
                }
            }
           
            return toolView;
        }
    }
}
