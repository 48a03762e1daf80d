using System;
using System.Collections.Generic;
using System.Linq;
using jalrero.PDDZhuliItem.IDao;
using Renrafen.ToolBox.Common;
using jalrero.PDDZhuliItem.IService;
using jalrero.PDDZhuliItem.DbEntity;
using TELBEVEL.Response;

namespace jalrero.PDDZhuliItem.Service
{
    /// <summary>
    /// Thin service over IOrderListDao: every member forwards to the DAO unchanged except
    /// reflushCastTemplate, which builds the template rows itself.
    /// </summary>
    public class OrderListService : IOrderListService, IServiceBase
    {
        private IOrderListDao _dao;

        public OrderListService(IOrderListDao dao) { _dao = dao; }

        #region IOrderListService 成员

        public Sp_pddItem GetSpItem(int id)
        {
            return _dao.GetSpItem(id);
        }

        public IList<Sp_pddItem> GetItems(int shopId, int state, string keyWord)
        {
            return _dao.GetItems(shopId,state, keyWord);
        }

        #endregion
        #region IOrderListService Member


        public Sp_pddItem InsertOrUpdateSpItem(Sp_pddItem item)
        {
            return _dao.InsertOrUpdateSpItem(item);
        }

        public void InsertSkuList(IList<Sp_sku> skuList)
        {
            _dao.InsertSkuList(skuList);
        }

        public void InsertImgList(IList<Sp_img> imgList)
        {
            _dao.InsertImgList(imgList);
        }

        public void InsertPropertyList(IList<Sp_property> propertyList)
        {
            _dao.InsertPropertyList(propertyList);
        }

        public void DelImgListByItemId(int id)
        {
            _dao.DelImgListByItemId(id);
        }

        public IList<Sp_img> GetSpImgList(int id)
        {
            return _dao.GetSpImgList(id);
        }

        public IList<Sp_sku> GetSpSkuList(int id)
        {
            return _dao.GetSpSkuList(id);
        }

        public IList<Sp_property> getPropertyByItemId(int itemId)
        {
            return _dao.getPropertyByItemId(itemId);
        }

        public void SaveItem(Sp_pddItem item)
        {
            _dao.SaveItem(item);
        }

        public void SaveImgList(IList<Sp_img> imgList)
        {
            _dao.SaveImgList(imgList);
        }

        public void SaveSkuList(IList<Sp_sku> skuList)
        {
            _dao.SaveSkuList(skuList);
        }

        public void SavePropertyList(IList<Sp_property> propertyList, int itemid)
        {
            _dao.SavePropertyList(propertyList, itemid);
        }

        public void delItemListByIds(IList<int> itemIdList)
        {
            _dao.delItemListByIds(itemIdList);
        }

        public IList<Sp_img> getImgByItemId(int itemId)
        {
            return _dao.getImgByItemId(itemId);
        }

        public IList<Sp_sku> getSkuByItemId(int itemId)
        {
            return _dao.getSkuByItemId(itemId);
        }

        public IList<Sp_pddItem> getItemByIds(IList<int> itemIdList)
        {
            return _dao.getItemByIds(itemIdList);
        }

        public IList<Sp_sku> getSkuByItemIds(IList<int> itemIdList)
        {
            return _dao.getSkuByItemIds(itemIdList);
        }

        public IList<Sp_img> getImgByItemIds(IList<int> itemIdList)
        {
            return _dao.getImgByItemIds(itemIdList);
        }

        public IList<Pdd_template> GetTemplateListByShopId(int shopId)
        {
            return _dao.GetTemplateListByShopId(shopId);
        }

        public Pdd_template SaveTemplate(Pdd_template template)
        {
            return _dao.SaveTemplate(template);
        }

        public void DelSkuListByItemId(int id)
        {
            _dao.DelSkuListByItemId(id);
        }

        public void DeleteTemplateById(int id)
        {
            _dao.DeleteTemplateById(id);
        }

        public void InsertPddUploadInfo(Pdd_uploadInfo uploadinfo)
        {
            _dao.InsertPddUploadInfo(uploadinfo);
        }

        public IList<Pdd_uploadInfo> GetUploadInfoList(int shopid, string sysID, string itemOnlineKey)
        {
            return _dao.GetUploadInfoList(shopid, sysID, itemOnlineKey);
        }
        

        /// <summary>
        /// Rebuilds the stored freight templates for one shop from two sources: the paged
        /// pddLogisticsTemplateGet call and PDDZhuliUtil.GetCastTemplateListByid. Shops with
        /// Istmall == 1 try the paged call first, and all other shops try the util first. In both
        /// cases the second source is used only when the first returns nothing. An unknown shop
        /// (null) does nothing. If both sources are empty the DAO is never called, so the templates
        /// already stored stay as they are.
        /// </summary>
        public void reflushCastTemplate(int shopId)
        {
            Renrafen.ToolBox.DbEntity.Sys_shop shop=Renrafen.ToolBox.Tool.ToolServer.ShopData.GetShopById(shopId);
            if (shop!=null&&shop.Istmall==1)
            {
                IList<TELBEVEL.Response.CostTemplate> costList = new List<TELBEVEL.Response.CostTemplate>();
                int countPage = 1;
                // Pages start at 1 with 15 per page. The loop ends only on a null response or an
                // empty page, not on a short page. For example, 32 templates come back as 15, 15
                // and 2, and the empty page 4 ends the loop after 4 calls. A null response on a
                // later page ends the loop too, and the templates gathered so far are still
                // written.
                while (true)//为了处理分页问题
                {
                    TELBEVEL.Request.pddLogisticsTemplateGetRequest req = new TELBEVEL.Request.pddLogisticsTemplateGetRequest();
                    req.page = countPage;
                    req.page_size = 15;
                    TELBEVEL.Response.pddLogisticsTemplateGetResponse res = Renrafen.ToolBox.Tool.ToolServer.Pdd.Item.pddLogisticsTemplateGet(req, shopId);
                    countPage++;
                    if (res == null || res.UploadResult == null || res.UploadResult.costTemplateList == null || res.UploadResult.costTemplateList.Count <= 0)
                    {
                        break;
                    }
                    foreach (var costListItem in res.UploadResult.costTemplateList)
                    {
                        costList.Add(costListItem);
                    }


                }
                IList<Pdd_template> templateList = new List<Pdd_template>();
                // costList is created above and never reassigned, so only the Count check can be
                // true here.
                if (costList == null || costList.Count == 0)
                {
                    IList<TELBEVEL.CostTemplate> templist = PDDZhuliItem.Common.PDDZhuliUtil.GetCastTemplateListByid(shopId);
                    if (templist == null || templist.Count == 0)
                    {
                        // Both sources are empty, so nothing is written.
                        return;
                    }
                    else
                    {
                        foreach (var temp in templist)
                        {
                            Pdd_template ptemp = new Pdd_template();
                            ptemp.Shopid = shopId;
                            ptemp.Templateid = temp.costTemplateId;
                            ptemp.Templatename = temp.costTemplateName;
                            // costType is converted to the stored int Type the same way on every
                            // path.
                            ptemp.Type = Renrafen.CommonUtil.DataConvert.ToInt(temp.costType);
                            templateList.Add(ptemp);
                        }
                        // The return stops the shared reflushCastTemplate call after the else
                        // branch from writing the same list a second time.
                        _dao.reflushCastTemplate(shopId, templateList);
                        return;
                    }
                }
                else
                {
                    foreach (var costTemplate in costList)
                    {
                        Pdd_template ptemp = new Pdd_template();
                        ptemp.Shopid = shopId;
                        ptemp.Templateid = costTemplate.costTemplateId;
                        ptemp.Templatename = costTemplate.costTemplateName;
                        ptemp.Type = Renrafen.CommonUtil.DataConvert.ToInt(costTemplate.costType);
                        templateList.Add(ptemp);
                    }
                }
                // Reached only when the paged call produced at least one template.
                _dao.reflushCastTemplate(shopId, templateList);
            }
            else
            {
                // The shop != null test keeps an unknown shop id a no-op.
                if (shop!=null && shop.Istmall!=1)
                {
                    
                        IList<TELBEVEL.CostTemplate> templist = PDDZhuliItem.Common.PDDZhuliUtil.GetCastTemplateListByid(shopId);
                        IList<Pdd_template> templateList = new List<Pdd_template>();
                        // Non-Istmall shops use the paged call only when the util returns nothing.
                        if (templist == null || templist.Count == 0)
                        {
                            IList<TELBEVEL.Response.CostTemplate> costList = new List<TELBEVEL.Response.CostTemplate>();
                            int countPage = 1;
                            while (true)//为了处理分页问题
                            {
                                TELBEVEL.Request.pddLogisticsTemplateGetRequest req = new TELBEVEL.Request.pddLogisticsTemplateGetRequest();
                                req.page = countPage;
                                req.page_size = 15;
                                TELBEVEL.Response.pddLogisticsTemplateGetResponse res = Renrafen.ToolBox.Tool.ToolServer.Pdd.Item.pddLogisticsTemplateGet(req, shopId);
                                countPage++;
                                if (res == null || res.UploadResult == null || res.UploadResult.costTemplateList == null || res.UploadResult.costTemplateList.Count <= 0)
                                {
                                    break;
                                }
                                foreach (var costListItem in res.UploadResult.costTemplateList)
                                {
                                    costList.Add(costListItem);
                                }

                              

                            }
                            // Both sources are empty, so nothing is written.
                            if (costList == null||costList.Count==0)
                                return;
                            foreach (var costTemplate in costList)
                            {
                                Pdd_template ptemp = new Pdd_template();
                                ptemp.Shopid = shopId;
                                ptemp.Templateid = costTemplate.costTemplateId;
                                ptemp.Templatename = costTemplate.costTemplateName;
                                ptemp.Type = Renrafen.CommonUtil.DataConvert.ToInt(costTemplate.costType);
                                templateList.Add(ptemp);
                            }
                            _dao.reflushCastTemplate(shopId, templateList);
                        }
                        else
                        {
                            foreach (var temp in templist)
                            {
                                Pdd_template ptemp = new Pdd_template();
                                ptemp.Shopid = shopId;
                                ptemp.Templateid = temp.costTemplateId;
                                ptemp.Templatename = temp.costTemplateName;
                                ptemp.Type = Renrafen.CommonUtil.DataConvert.ToInt(temp.costType);
                                templateList.Add(ptemp);
                            }
                            _dao.reflushCastTemplate(shopId, templateList);
                        }
                    
                }
            }
        }

        public Pdd_template GetTemplateByTemplateId(string templateId)
        {
            return _dao.GetTemplateByTemplateId(templateId);
        }
        #endregion

        #region IOrderListService Member


        public void DeleteCommitItem()
        {
            _dao.DeleteCommitItem();
        }

        #endregion

        #region IOrderListService 成员


        public IList<Sp_pddItem> GetUploadedItemList(DateTime endUploadedTime)
        {
            return _dao.GetUploadedItemList(endUploadedTime);
        }

        #endregion

        #region IOrderListService Member


        public Sp_Props InsertOrUpdateSpSpec(Sp_Props spec)
        {
            return _dao.InsertOrUpdateSpSpec(spec);
        }

        public IList<Sp_Props> getSpecByItemId(int itemId)
        {
            return _dao.getSpecByItemId(itemId);
        }

        #endregion
    }
}
