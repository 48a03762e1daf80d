using System;
using System.Collections.Generic;
using System.Reflection;
using Renrafen.ToolBox.Common;
using Renrafen.CommonUtil;
using Renrafen.ToolBox.IService;
using Renrafen.ToolBox.DbEntity;
using Renrafen.ToolBox.IDao;

namespace Renrafen.ToolBox.Service
{

    /// <summary>
    /// 程序集加载Service
    /// </summary>
    /// 说明：小工具使用了扩展路线，小工具将以插件的形式加载，为了减少系统组件经常更松的情况
    ///       小工具使用的类型都将添加到Tool目录，在启动程序集的时候，通过数据库查询小工具的基础数据
    ///       通过该服务一次性加载所需要的插件
    class AssemblyLoaderService : IAssemblyLoaderService
    {
        /// <summary>
        /// 已经加载的小工具
        /// </summary>
        private static IList<string> _listToolLoaded = null;

        /// <summary>
        /// 程序加载Dao
        /// </summary>
        private IAssemblyLoaderDao _assemblyLoaderDao = null;

        /// <summary>
        /// 构造方法
        /// </summary>
        /// <param name="assemblyLoaderDao">程序集加载Dao</param>
        public AssemblyLoaderService(IAssemblyLoaderDao assemblyLoaderDao)
        {
            //初始化_listToolLoaded实例
            _listToolLoaded = new List<string>();

            // _listToolLoaded is static but is replaced in every constructor, so creating another
            // instance clears the loaded record for all instances.
            _assemblyLoaderDao = assemblyLoaderDao;
        }

        /// <summary>
        /// 获取小工具程序集
        /// </summary>
        /// <param name="toolCode">小工具编码</param>
        /// <returns>返回程序集列表</returns>
        public IList<Assembly> GetToolAsemblys(string toolCode)
        {
            IList<Assembly> listAssembly = new List<Assembly>();
            if (string.IsNullOrEmpty(toolCode))
                return listAssembly;

            IList<Tool_rel> listRelToolCode = _assemblyLoaderDao.GetRelTools(toolCode);
            if (listRelToolCode != null && listRelToolCode.Count > 0)
            {
                // Related tools are loaded and registered before the tool itself, so their types
                // reach the container first.
                for (int i = 0; i < listRelToolCode.Count; i++)
                {
                    //加载关系表小工具程序集
                    listAssembly = this.LoadTool(listRelToolCode[i].Reltoolcode, true);

                    //注册关系表小工具程序集
                    this.Register(listAssembly);
                }
            }

            //加载本身的小工具程序集
            listAssembly = this.LoadTool(toolCode, true);

            //注册小工具程序集
            this.Register(listAssembly);

            // With onlyNewLoaded false the result is not limited to newly loaded assemblies, so
            // the caller also gets assemblies that were registered on an earlier call.
            return this.LoadTool(toolCode, false);
        }

        /// <summary>
        /// 判断小工具是否已经加载
        /// </summary>
        /// <param name="toolCode">小工具编码</param>
        /// <returns>如果已经加载返回true,未加载返回false</returns>
        public bool IsLoaded(string toolCode)
        {
            // This reflects LoadTool calls, not whether any assembly was actually found.
            if (_listToolLoaded.Contains(toolCode))
                return true;
            else
                return false;
        }

        /// <summary>
        /// 获取小工具存放目录
        /// </summary>
        /// <param name="toolCode">小工具编码</param>
        /// <returns>返回小工具存放目录</returns>
        private string GetToolPath(string toolCode)
        {
            // CurrentDomainDirectory must end with a separator, because the result is base +
            // "Tool/" + toolCode.
            return AppConfig.CurrentDomainDirectory + @"Tool/" + toolCode;
        }

        /// <summary>
        /// 添加指定路径小工具程序集
        /// </summary>
        /// <param name="toolCode">小工具编码</param>
        /// <param name="onlyNewLoaded">是否只加载未加载的</param>
        /// <returns>返回加载的程序集列表</returns>
        private IList<Assembly> LoadTool(string toolCode, bool onlyNewLoaded)
        {
            if (string.IsNullOrEmpty(toolCode))
                return new List<Assembly>();

            string strFolderRef = this.GetToolPath(toolCode);

            //获取指定路径生成程序集
            AssemblyLoader loader = AssemblyLoader.Singleton;

            IList<Assembly> ret =  loader.LoadAssembliesOnlyInPath(strFolderRef, true, onlyNewLoaded);

            // The code is recorded after the load attempt even when the folder yields no
            // assemblies.
            if (!_listToolLoaded.Contains(toolCode))
                _listToolLoaded.Add(toolCode);

            return ret;
        }

        /// <summary>
        /// 注册程序集
        /// </summary>
        /// <param name="listAssembly">需要注册的程序集列表</param>
        private void Register(IList<Assembly> listAssembly)
        {
            if (listAssembly != null && listAssembly.Count > 0)
            {
                for (int i = 0; i < listAssembly.Count; i++)
                {
                    //从程序集获取ContainerBuilder
                    Autofac.Builder.ContainerBuilder builder = ContainerBuilderFactory.GetContainerBuilderFromAssebly(listAssembly[i]);

                    //创建容器
                    builder.Build(ObjectGetter.Container);
                }
            }
        }
    }
}
