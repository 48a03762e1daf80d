using System;
using System.Collections.Generic;
using System.Drawing;
using Renrafen.CommonUtil;

namespace ToolSearchServices
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using App.ToolSearchService;
    using ProductView;
    using Renrafen.CommonUtil;
    using Renrafen.ToolBox.Business.Properties;
    using Renrafen.ToolBox.Common;
    using Renrafen.ToolBox.DbEntity;
    using Renrafen.ToolBox.Tool;
    using Renrafen.ToolBox.ViewEntity;
    using ToolSortDao;

    /// <summary>
    /// 工具服务类
    /// </summary>
    internal class ToolCatalogService : IToolSearchService, IServiceBase
    {
        /// <summary>
        /// 工具数据服务接口
        /// </summary>
        private IToolSortDao toolSortDao;

        /// <summary>
        /// 初始化类<see cref="ToolCatalogService"/>类的新实例
        /// </summary>
        /// <param name="toolSortDao">工具数据服务接口</param>
        public ToolCatalogService(IToolSortDao toolSortDao)
        {
            this.toolSortDao = null;
            this.toolSortDao = toolSortDao;
        }

        /// <summary>
        /// 获取工具类型列表
        /// </summary>
        /// <param name="defaultBean">返回默认的操作对象</param>
        /// <returns>返回工具类型列表</returns>
        public IList<Bean> GetToolSortList(out Bean defaultBean)
        {
            defaultBean = new Bean("全部工具", "");
            IList<Bean> beanList = new List<Bean>();
            beanList.Add(defaultBean);

            IList<Tool_sort> sortList = this.toolSortDao.GetToolSortList();
            if (sortList == null)
            {
                return beanList;
            }
            for (int i = 0; i < sortList.Count; i++)
            {
                beanList.Add(new Bean(sortList[i].Name, sortList[i].Code));
            }
            return beanList;
        }

        /// <summary>
        /// 获取系统类型列表
        /// </summary>
        /// <param name="defaultBean">返回默认的操作对象</param>
        /// <returns>返回系统类型列表</returns>
        public IList<Bean> GetToolSysList(out Bean defaultBean)
        {
            defaultBean = new Bean("全部系统", "");
            IList<Bean> beanList = new List<Bean>();
            beanList.Add(defaultBean);
            beanList.Add(new Bean("其他", "other"));

            IList<Sys_sysInfo> sysList = this.toolSortDao.GetSysList();
            if (sysList == null)
            {
                return beanList;
            }
            for (int i = 0; i < sysList.Count; i++)
            {
                beanList.Add(new Bean(sysList[i].Name, sysList[i].Id.ToString()));
            }
            return beanList;
        }

        /// <summary>
        /// 查找工具
        /// </summary>
        /// <param name="listCondition">查询条件</param>
        /// <param name="toolSort">工具排序类型</param>
        /// <param name="pageSize">一页的大小</param>
        /// <param name="pageCount">总页数</param>
        /// <returns>工具列表信息</returns>
        public IList<ProductViewModel> FindTool(IList<ConditionItems.ConditionItem> listCondition, ToolSortTypeEnum toolSort, int pageSize, out int pageCount)
        {
            if (listCondition == null || listCondition.Count <= 0)
            {
                return this.GetAllTool(toolSort, pageSize, out pageCount);
            }
            else
            {
                return this.GetFindTool(listCondition, toolSort, pageSize, out pageCount);
            }
        }

        /// <summary>
        /// 查找工具(不分页)
        /// </summary>
        /// <param name="listCondition">查询条件</param>
        /// <param name="toolSort">工具排序类型</param>
        /// <returns>工具列表信息</returns>
        public IList<ProductViewModel> FindToolNoPage(IList<ConditionItems.ConditionItem> listCondition, ToolSortTypeEnum toolSort)
        {
            int pageCount = 0;
            if (listCondition == null || listCondition.Count <= 0)
            {
                return this.GetAllTool(toolSort, -1, out pageCount);
            }
            else
            {
                return this.GetFindTool(listCondition, toolSort, -1, out pageCount);
            }
        }
        
        /// <summary>
        /// 查找所有工具
        /// </summary>
        /// <param name="toolSort">工具排序类型</param>
        /// <param name="pageSize">一页的大小</param>
        /// <param name="pageCount">总页数</param>
        /// <returns>工具列表信息</returns>
        private IList<ProductViewModel> GetAllTool(ToolSortTypeEnum toolSort,int pageSize,out int pageCount)
        {
            pageCount = 0;
            int allCount = this.toolSortDao.FindAllToolCount(out pageCount);
            if (allCount <= 0)
            {
                return new List<ProductViewModel>();
            }
            if (pageSize > pageCount)
            {
                pageSize = pageCount;
            }
            IList<Tool_productsInfo> listTool = this.toolSortDao.FindAllTool(pageSize, (int)toolSort);
            return this.ToolInfoList(listTool);
        }
        
        /// <summary>
        /// 查找工具
        /// </summary>
        /// <param name="listCondition">查询条件</param>
        /// <param name="toolSort">工具排序类型</param>
        /// <param name="pageSize">一页的大小</param>
        /// <param name="pageCount">总页数</param>
        /// <returns>工具列表信息</returns>
        private IList<ProductViewModel> GetFindTool(IList<ConditionItems.ConditionItem> listCondition, ToolSortTypeEnum toolSort, int pageSize, out int pageCount)
        {
            pageCount = 0;
            string keys = null;
            int sysType = 0;
            string toolSortStr = null;
            for (int i=0; i<listCondition.Count; i++)
            {
                if (listCondition[i].ConditionType == ConditionTypeEnum.Keys)
                {
                    keys = listCondition[i].Value;
                }
                else if (listCondition[i].ConditionType == ConditionTypeEnum.SysType)
                {
                    sysType = DataConvert.ToInt(listCondition[i].Value);
                }
                else if (listCondition[i].ConditionType == ConditionTypeEnum.ToolSort)
                {
                    toolSortStr = listCondition[i].Value;
                }
            }
            int toolCount = this.toolSortDao.FindToolCount(keys, sysType, toolSortStr, out pageCount);
            if (toolCount <= 0)
            {
                return new List<ProductViewModel>();
            }
            if (pageSize > pageCount)
            {
                pageSize = pageCount;
            }
            IList<Tool_productsInfo> listTools = this.toolSortDao.FindTool(keys, sysType, toolSortStr, pageSize, (int)toolSort);
            return this.ToolInfoList(listTools);
        }

        /// <summary>
        /// 转换成工具信息
        /// </summary>
        /// <param name="listTools">工具实体列表</param>
        /// <returns>工具列表信息</returns>
        private IList<ProductViewModel> ToolInfoList(IList<Tool_productsInfo> listTools)
        {
            IList<ProductViewModel> listTool = new List<ProductViewModel>();
            if (listTools.Count <= 0)
            {
                return listTool;
            }
            Image imgRecommend = Resources.main_course_icon1;
            Image imgNew = Resources.main_course_icon2;
            Image imgUpdate = Resources.main_course_icon3;

            ProductViewModel toolInfo = null;
            for (int i = 0; i < listTools.Count; i++)
            {
                toolInfo = new ProductViewModel();
                toolInfo.SetProductTitle(listTools[i].Code);
                toolInfo.Name = listTools[i].Name;
                if (listTools[i].Pic == null || listTools[i].Pic.Length <= 0)
                {
                    this.InitToolShotImg(listTools[i]);
                }
                toolInfo.SetMainImage(ImageUtil.ConvertBytesToImg(listTools[i].Pic));
                toolInfo.SetThumbnails(this.GetToolShotImgList(listTools[i], imgRecommend, imgNew, imgUpdate));
                toolInfo.SetDetailImages(this.GetToolSysImgList(toolInfo.GetProductTitle()));
                toolInfo.SetProductInfo(listTools[i]);
                listTool.Add(toolInfo);
            }
            return listTool;
        }

        /// <summary>
        /// 初始化工具截图信息
        /// </summary>
        /// <param name="toolInfo">工具基本信息</param>
        private void InitToolShotImg(Tool_productsInfo toolInfo)
        {
            if (toolInfo == null || toolInfo.Pic != null)
            {
                return;
            }
            toolInfo.Pic = ImageUtil.ConvertImgToBytes(Resources.tool_default_img);
            this.toolSortDao.UpdateTool(toolInfo);
        }

        /// <summary>
        /// 获取工具截图列表
        /// </summary>
        /// <param name="toolInfo">工具基本信息</param>
        /// <param name="recommendImg">推荐的图片</param>
        /// <param name="newImg">最新图片</param>
        /// <param name="updateImg">更新的图片</param>
        /// <returns>工具截图列表</returns>
        private IList<Image> GetToolShotImgList(Tool_productsInfo toolInfo,Image recommendImg,Image newImg,Image updateImg)
        {
            IList<Image> imgList = new List<Image>();
            if (toolInfo.Isrecommend)
            {
                imgList.Add(recommendImg);
            }
            if (toolInfo.Pubtime >= DateTime.Now.AddMonths(-1))
            {
                imgList.Add(newImg);
            }
            if (this.IsUpdateTool(toolInfo.Code, toolInfo.Newver))
            {
                imgList.Add(updateImg);
            }
            return imgList;
        }

        /// <summary>
        /// 判断是否需要更新工具
        /// </summary>
        /// <param name="toolCode">工具编码</param>
        /// <param name="netVer">最新版本</param>
        /// <returns>是true，否false</returns>
        private bool IsUpdateTool(string toolCode, string netVer)
        {
            if (string.IsNullOrEmpty(netVer))
            {
                return false;
            }
            netVer = netVer.Replace(".", "");
            int netVerNum = DataConvert.ToInt(netVer);//网络端最新版本
            Tool_version localToolVer = this.toolSortDao.GetToolVer(toolCode);
            if (localToolVer == null || string.IsNullOrEmpty(localToolVer.Curver))
            {
                return false;
            }
            string localVer = localToolVer.Curver.Replace(".", "");
            int localVerNum = DataConvert.ToInt(localVer);

            if (netVerNum > localVerNum)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 获取工具适用系统列表
        /// </summary>
        /// <param name="toolCode">工具编码</param>
        /// <returns>工具适用系统列表</returns>
        private IList<Image> GetToolSysImgList(string toolCode)
        {
            IList<Image> imgList = new List<Image>();
            IList<Tool_SysInfo> toolSysInfoList = this.toolSortDao.GetToolSysInfo(toolCode);
            for (int i = 0; i < toolSysInfoList.Count; i++)
            {
                imgList.Add(ToolServer.GetSysImg(toolSysInfoList[i].Sysid));
            }
            return imgList;
        }
    }
}
