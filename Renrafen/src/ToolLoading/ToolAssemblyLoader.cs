namespace ToolLoading {
    /// <summary>工具插件管理主实现
    /// 说明：用于处理插件的加载
    /// </summary>
    internal class ToolAssemblyLoader : ToolAssemblyServices.IToolAssemblyService, Renrafen.ToolBox.Common.IServiceBase {
        /// <summary>记录当前已加载的工具Code
        /// </summary>
        private static System.Collections.Generic.IList<string> loadedToolCodes;

        private RelToolData.IRelToolDao relToolDao;

        #region 构造函数...


        /// <summary>构造函数
        /// </summary>        
        public ToolAssemblyLoader(RelToolData.IRelToolDao e) {
            relToolDao = null;
            loadedToolCodes = new System.Collections.Generic.List<string>();
            relToolDao = e;
        }
        #endregion

        #region 对外属性方法...

        /// <summary> 获取指定工具的插件集合，如果没有插件，那就返回空的List
        /// </summary>
        /// <param name="tooluniqCode"> 工具唯一码，这个工具唯一码会定位到工具文件夹</param>
        /// <returns> 返回这个工具的插件集合；PS:会失败、返回空集合</returns>
        public System.Collections.Generic.IList<System.Reflection.Assembly> GetToolAsemblys(string tooluniqCode) {
            System.Collections.Generic.IList<System.Reflection.Assembly> assebmlys = new System.Collections.Generic.List<System.Reflection.Assembly>();
            if (string.IsNullOrEmpty(tooluniqCode)) {
                return assebmlys;
            }

            //处理额外引入关系
            System.Collections.Generic.IList<Renrafen.ToolBox.DbEntity.Tool_rel> dtos = relToolDao.GetRelTools(tooluniqCode);
            if (dtos != null && dtos.Count > 0) {
                for (int i = 0; i < dtos.Count; i++) {
                    assebmlys = LoadToolAssemblies(dtos[i].Reltoolcode, true);
                    RegisterAssemblies(assebmlys);
                }
            }

            //加载自身的插件
            assebmlys = LoadToolAssemblies(tooluniqCode, true);

            RegisterAssemblies(assebmlys);

            //加载工具主业务实现
            return LoadToolAssemblies(tooluniqCode, false);
        }

        /// <summary>检查某工具是否已经被加载过
        /// </summary>
        /// <param name="tooluniqCode"> 工具唯一码，这个工具唯一码会定位到工具文件夹</param>
        /// <returns> 返回true是加载过</returns>        
        public bool IsLoaded(string tooluniqCode) {
            if (loadedToolCodes.Contains(tooluniqCode)) {
                return true;
            }
            return false;
        }

        #endregion

        #region 内部方法

        /// <summary>内部工具方法，用于获取工具路径
        /// </summary>
        /// <param name="e"></param>
        /// <returns></returns>
        private string GetToolPath(string e) {
            string mypath = System.IO.Path.Combine(Renrafen.CommonUtil.AppConfig.CurrentDomainDirectory, "WKTOOLS", e);
            return mypath;
        }

        /// <summary>加载某工具程序集，并返回程序集集合PS:程序集类型是TOOL程序集
        /// </summary>
        /// <param name="toolCode">工具唯一码(会用于加载，作为文件夹名)</param>
        /// <param name="isLoadPlugIn">是否加载其他插件</param>
        /// <returns>PS:返回程序集类型是TOOL程序集</returns>
        private System.Collections.Generic.IList<System.Reflection.Assembly> LoadToolAssemblies(string toolCode, bool isLoadPlugIn) {
            if (string.IsNullOrEmpty(toolCode)) {
                return new System.Collections.Generic.List<System.Reflection.Assembly>();
            }
            string dllloadmyPath = GetToolPath(toolCode);

            Renrafen.ToolBox.Common.AssemblyLoader b = Renrafen.ToolBox.Common.AssemblyLoader.Singleton;
            //不限制TOOL加载程序集
            System.Collections.Generic.IList<System.Reflection.Assembly> ok = b.LoadAssembliesOnlyInPath(dllloadmyPath, true, isLoadPlugIn);

            //记录已加载的工具
            if (!loadedToolCodes.Contains(toolCode)) {
                loadedToolCodes.Add(toolCode);
            }

            return ok;
        }

        private void RegisterAssemblies(System.Collections.Generic.IList<System.Reflection.Assembly> e) {
            if (e != null && e.Count > 0) {
                for (int i = 0; i < e.Count; i++) {
                    Autofac.Builder.ContainerBuilder build1 = Renrafen.ToolBox.Common.ContainerBuilderFactory.GetContainerBuilderFromAssebly(e[i]);
                    build1.Build(Renrafen.ToolBox.Common.ObjectGetter.Container);
                }
            }
        }

        #endregion

    }
}
