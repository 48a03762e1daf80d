namespace ShopSync
{
    internal class ShopSyncer
    {
        static ShopSyncer instance;

        private ShopData.IShopDao shopDao;

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private ShopSyncer()
        {
            Core.AppStartup.Initialize();
            shopDao = null;
            shopDao = Renrafen.ToolBox.Common.ObjectGetter.GetDao<ShopData.IShopDao>();
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static ShopSyncer()
        {
            Core.AppStartup.Initialize();
            instance = new ShopSyncer();
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static ShopSyncer GetInstance()
        {
            return instance;
        }

        /// <param name="e"></param>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void SyncShop(global::Renrafen.ToolBox.DbEntity.Sys_shop e)
        {
			int shopId = e.Id;
			SyncPictureCategories(shopId);
			SyncShipTemplates(shopId);
			SyncShopSorts(e);
			SyncAfterSaleShips(shopId);
			SyncSizeMappingTemplates(shopId);
			SyncBrands(e);
			RefreshOrderState(e);
        }

        /// <param name="e"></param>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void SyncShopSorts(Renrafen.ToolBox.DbEntity.Sys_shop e)
        {
            try
            {
                if (e.Sysid != 1)
                {
                    return;
                }

                int shopId = e.Id;
                TopApi.TopApiClient client = ShopLookup.ShopLookup2.CreateToolInfo(shopId);
				
                global::Top.Api.Request.SellercatsListGetRequest req = new global::Top.Api.Request.SellercatsListGetRequest();
                req.Nick = e.Username;
                global::Top.Api.Response.SellercatsListGetResponse rsp = client.ExecuteRequest<global::Top.Api.Response.SellercatsListGetResponse>(req);

                if (!rsp.IsError)
                {

                    System.Collections.Generic.IList<Renrafen.ToolBox.DbEntity.Sys_shopSort> sortList = new System.Collections.Generic.List<Renrafen.ToolBox.DbEntity.Sys_shopSort>();
                    Renrafen.ToolBox.DbEntity.Sys_shopSort shopSort = null;
                    System.Collections.Generic.List<global::Top.Api.Domain.SellerCat> catList = rsp.SellerCats;

                    if (catList != null && catList.Count > 0)
                    {
                        foreach (global::Top.Api.Domain.SellerCat item in catList)
                        {
                            shopSort = new Renrafen.ToolBox.DbEntity.Sys_shopSort();
                            shopSort.Apikey = item.Cid.ToString();
                            shopSort.Crtdate = System.DateTime.Now;
                            shopSort.Isdelete = 0;
                            shopSort.Isupload = 1;
                            shopSort.Keyinshop = item.Cid.ToString();
                            shopSort.Modifydate = System.DateTime.Now;
                            shopSort.Parent = null;
                            shopSort.Parentid = (int)item.ParentCid;
                            shopSort.Path = null;
                            shopSort.Shopid = shopId;
                            shopSort.Sortlevels = 1;
                            shopSort.Sortname = item.Name;
                            shopSort.Synchstate = 1;
                            shopSort.Uploadfailmsg = null;

                            sortList.Add(shopSort);
                        }
                    }

                    shopDao.SaveShopSort(sortList, shopId);
                }
                else
                {
					Renrafen.CommonUtil.Log.WriteLog(StringResources.StringTable.s3p17td4mM(41082) + rsp.SubErrMsg);
                }
            }
            catch (global::System.Exception ex)
            {
                Renrafen.CommonUtil.Log.WriteLog(StringResources.StringTable.s3p17td4mM(41108), ex);
            }
        }

        /// <param name="shopId"></param>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void SyncShipTemplates(int shopId)
        {
            try
            {
                TopApi.TopApiClient client = ShopLookup.ShopLookup2.CreateToolInfo(shopId);
                global::Top.Api.Request.DeliveryTemplatesGetRequest req = new global::Top.Api.Request.DeliveryTemplatesGetRequest();
                req.Fields = StringResources.StringTable.s3p17td4mM(41136);
                global::Top.Api.Response.DeliveryTemplatesGetResponse rsp = client.ExecuteRequest<global::Top.Api.Response.DeliveryTemplatesGetResponse>(req);

                if (!rsp.IsError)
                {

                    System.Collections.Generic.IList<Renrafen.ToolBox.DbEntity.Sys_shopShip> inserList = new System.Collections.Generic.List<Renrafen.ToolBox.DbEntity.Sys_shopShip>();
                    Renrafen.ToolBox.DbEntity.Sys_shopShip shopShip = null;
                    System.Collections.Generic.List<global::Top.Api.Domain.DeliveryTemplate> products = rsp.DeliveryTemplates;
                    
					if (products != null && products.Count > 0)
                    {
                        foreach (global::Top.Api.Domain.DeliveryTemplate item in products)
                        {
                            shopShip = new Renrafen.ToolBox.DbEntity.Sys_shopShip();
                            shopShip.Name = item.Name;
                            shopShip.Shopid = shopId;
                            shopShip.Keys = item.TemplateId.ToString();
                            shopShip.Remark = item.Supports;
                            shopShip.Synchstate = 1;
                            shopShip.Modifydate = System.DateTime.Now;
							inserList.Add(shopShip);
                        }
                    }
                    shopDao.SaveShopShip(inserList, shopId);
                }
                else
                {
                    Renrafen.CommonUtil.Log.WriteLog(StringResources.StringTable.s3p17td4mM(41190) + rsp.SubErrMsg);
                }
            }
            catch (System.Exception ex)
            {
                Renrafen.CommonUtil.Log.WriteLog(StringResources.StringTable.s3p17td4mM(41220), ex);
            }
        }

        /// <param name="shopId"></param>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void SyncPictureCategories(int shopId)
        {
            try
            {
                global::Top.Api.Request.PictureCategoryGetRequest req = new global::Top.Api.Request.PictureCategoryGetRequest();
				
				global::Top.Api.Response.PictureCategoryGetResponse rsp = Renrafen.ToolBox.Tool.ToolServer.Taobao.Picture.GetPictureCategory(req, shopId);

                if (!rsp.IsError)
                {

                    System.Collections.Generic.IList<Renrafen.ToolBox.DbEntity.Sys_pictureCategory> newList = new System.Collections.Generic.List<Renrafen.ToolBox.DbEntity.Sys_pictureCategory>();
                    Renrafen.ToolBox.DbEntity.Sys_pictureCategory photoCategory = null;
                    System.Collections.Generic.List<global::Top.Api.Domain.PictureCategory> products = rsp.PictureCategories;

					if (products != null && products.Count > 0)
                    {
                        foreach (global::Top.Api.Domain.PictureCategory item in products)
                        {
                            photoCategory = new Renrafen.ToolBox.DbEntity.Sys_pictureCategory();
                            photoCategory.Categoryid = item.PictureCategoryId.ToString();
                            photoCategory.Categoryname = item.PictureCategoryName;
                            photoCategory.Categoryparentid = item.ParentId.ToString();
                            photoCategory.Shopid = shopId;
                            photoCategory.Photospacetype = 1;
							newList.Add(photoCategory);
						
                        }
                    }
                    shopDao.SavePictureCategory(newList, shopId);
                }
                else
                {
                    Renrafen.CommonUtil.Log.WriteLog(StringResources.StringTable.s3p17td4mM(41252) + rsp.SubErrMsg);
                }
            }
            catch (System.Exception ex)
            {
                Renrafen.CommonUtil.Log.WriteLog(StringResources.StringTable.s3p17td4mM(41276), ex);
            }
        }

        /// <param name="e"></param>
        /// <returns></returns>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool SyncBrands(Renrafen.ToolBox.DbEntity.Sys_shop e)
        {
            if (e == null)
            {
                return false;
            }

            if (e.Istmall <= 0)
            {
                return false;
            }
            int shopId = e.Id;
            
			TopApi.TopApiClient client = ShopLookup.ShopLookup2.CreateToolInfo(shopId);

            if (client == null)
            {
                Renrafen.CommonUtil.Log.WriteLog(StringResources.StringTable.s3p17td4mM(41310));
                return false;
            }

            global::Top.Api.Request.ItemcatsAuthorizeGetRequest req = new global::Top.Api.Request.ItemcatsAuthorizeGetRequest();
            req.Fields = StringResources.StringTable.s3p17td4mM(41332);

            try
            {
                global::Top.Api.Response.ItemcatsAuthorizeGetResponse rsp = null;
				rsp = client.ExecuteRequest<global::Top.Api.Response.ItemcatsAuthorizeGetResponse>(req);
				if (!rsp.IsError)
                {
                    try
                    {
                        if (rsp.SellerAuthorize != null)
                        {

                            System.Collections.Generic.IList<Renrafen.ToolBox.DbEntity.Cp_Brand> newList = new System.Collections.Generic.List<Renrafen.ToolBox.DbEntity.Cp_Brand>();
                            Renrafen.ToolBox.DbEntity.Cp_Brand photoCategory = null;
                            if (rsp.SellerAuthorize.Brands != null && rsp.SellerAuthorize.Brands.Count > 0)
                            {
                                foreach (global::Top.Api.Domain.Brand item in rsp.SellerAuthorize.Brands)
                                {
                                    photoCategory = new Renrafen.ToolBox.DbEntity.Cp_Brand();
                                    photoCategory.Modifydate = System.DateTime.Now;
                                    photoCategory.Pid = item.Pid;
                                    photoCategory.Pname = item.PropName;
                                    photoCategory.Shopid = shopId;
                                    photoCategory.Vid = item.Vid;
                                    photoCategory.Vname = item.Name;
                                    newList.Add(photoCategory);
                                }
                            }
                            shopDao.SaveBrand(newList, shopId);
                        }
                    }
                    catch (global::System.Exception ex)
                    {
                        Renrafen.CommonUtil.Log.WriteLog(StringResources.StringTable.s3p17td4mM(41430) + ex);
                        return false;
                    }
                }
                else
                {
                    Renrafen.CommonUtil.Log.WriteLog(StringResources.StringTable.s3p17td4mM(41458) + rsp.SubErrMsg);
                    return false;
                }
            }
            catch (System.Exception ex)
            {
				Renrafen.CommonUtil.Log.WriteLog(ex.Message);
                
				return false;
            }

            return true;
        }

        /// <returns></returns>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private System.DateTime GetMinDeadline()
        {
            return System.DateTime.Now - Alibaba.Api.DefaultAlibabaClient.TIME_SPAN;
        }

        /// <param name="e"></param>
        /// <returns></returns>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool RefreshOrderState(Renrafen.ToolBox.DbEntity.Sys_shop e)
        {
            if (e == null)
            {
                return false;
            }

            if (e.Sysid != 1 && e.Sysid != 11)
            {
                return false;
            }

            try
            {
                int shopId = e.Id;
                e = shopDao.GetShopById(shopId);
                TopApi.TopApiClient client = ShopLookup.ShopLookup2.CreateToolInfo(shopId);
                if (client == null)
                {
                    throw new System.Exception(StringResources.StringTable.s3p17td4mM(41486) + shopId + StringResources.StringTable.s3p17td4mM(41504));
                }
				string nick = e.Username;
				global::Top.Api.Request.VasSubscribeGetRequest req = new global::Top.Api.Request.VasSubscribeGetRequest();
				req.ArticleCode = StringResources.StringTable.s3p17td4mM(41518);
				req.Nick = nick;
                
				global::Top.Api.Response.VasSubscribeGetResponse rsp = client.ExecuteRequest<global::Top.Api.Response.VasSubscribeGetResponse>(req);

                if (rsp.IsError)
                {
                    Renrafen.CommonUtil.Log.WriteLog(StringResources.StringTable.s3p17td4mM(41554) + nick + StringResources.StringTable.s3p17td4mM(41566) + rsp.Body);
					return false;
                }

                if (rsp.ArticleUserSubscribes == null || rsp.ArticleUserSubscribes.Count <= 0)
                {
                    e.OrderState = 0;
                    shopDao.InsertOrUpdateShop(e);
                    Renrafen.CommonUtil.Log.WriteLog(StringResources.StringTable.s3p17td4mM(41590) + nick + StringResources.StringTable.s3p17td4mM(41598) + rsp.Body);
                    return false;
                }
				int major = 0;
				string minor = string.Empty;
				System.DateTime maxdeadline = default(System.DateTime);
				System.DateTime deadline = default(System.DateTime);
				System.DateTime minDeadline = GetMinDeadline();
				
				for (int i = 0; i < rsp.ArticleUserSubscribes.Count; i++)
				{
					if (rsp.ArticleUserSubscribes[i].ItemCode == StringResources.StringTable.s3p17td4mM(41638))
					{
						deadline = Renrafen.CommonUtil.DataConvert.ToDateTime(rsp.ArticleUserSubscribes[i].Deadline);
						if (deadline > maxdeadline)
						{
							maxdeadline = deadline;
						}
						if (deadline >= minDeadline)
						{
							minor = StringResources.StringTable.s3p17td4mM(8232);
							major = 2;
						}
					}

					if (major < 2 && rsp.ArticleUserSubscribes[i].ItemCode == StringResources.StringTable.s3p17td4mM(41680))
					{
						deadline = Renrafen.CommonUtil.DataConvert.ToDateTime(rsp.ArticleUserSubscribes[i].Deadline);
						if (deadline > maxdeadline)
						{
							maxdeadline = deadline;
						}
						if (deadline >= minDeadline)
						{
							minor = StringResources.StringTable.s3p17td4mM(11088);
							major = 1;
						}
					}
				}
				if (maxdeadline < minDeadline)
                {
                    e.OrderState = 0;
                    if (major >= e.OrderVerNum)
                    {
                        e.OrderVer = minor;
                        e.OrderVerNum = major;
                    }
                }
                else
                {
                    if ((maxdeadline - minDeadline).TotalDays <= 3)
                    {
                        e.OrderState = 2;
                    }
                    else
                    {
						e.OrderState = 1;
                    }
                    e.OrderDeadLine = maxdeadline;
                    e.OrderVerNum = major;
                    e.OrderVer = minor;
                }
                shopDao.InsertOrUpdateShop(e);

            }
            catch (System.Exception ex)
            {
				Renrafen.CommonUtil.Log.WriteLog(ex.Message);
                return false;
            }
            return true;
        }

        /// <returns></returns>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool SyncSizeMappingTemplates(int e)
        {
            try
            {
                Renrafen.ToolBox.DbEntity.Sys_shop shop = shopDao.GetShopById(e);
                if (shop == null)
                {
                    return false;
                }
                if (shop.Sysid != 1 || shop.Istmall == 0)
                {
                    return false;
                }
                global::Top.Api.Request.TmallItemSizemappingTemplatesListRequest req = new global::Top.Api.Request.TmallItemSizemappingTemplatesListRequest();

                TopApi.TopApiClient client = ShopLookup.ShopLookup2.CreateToolInfo(e);

                if (client == null)
                {
					Renrafen.CommonUtil.Log.WriteLog(StringResources.StringTable.s3p17td4mM(41310));
                    return false;
                }

                global::Top.Api.Response.TmallItemSizemappingTemplatesListResponse rsp = null;
				rsp = client.ExecuteRequest<global::Top.Api.Response.TmallItemSizemappingTemplatesListResponse>(req);
                if (!rsp.IsError)
                {
                    try
                    {
                        System.Collections.Generic.IList<Renrafen.ToolBox.DbEntity.Sys_sizeMappingTemplate> newList = new System.Collections.Generic.List<Renrafen.ToolBox.DbEntity.Sys_sizeMappingTemplate>();
                        Renrafen.ToolBox.DbEntity.Sys_sizeMappingTemplate photoCategory = null;
                        if (rsp.SizeMappingTemplates != null && rsp.SizeMappingTemplates.Count > 0)
						{
							foreach (global::Top.Api.Response.TmallItemSizemappingTemplatesListResponse.SizeMappingTemplateDomain item in rsp.SizeMappingTemplates)
							{
                                photoCategory = new Renrafen.ToolBox.DbEntity.Sys_sizeMappingTemplate();
                                photoCategory.Template_id = item.TemplateId;
                                photoCategory.Shopid = e;
                                photoCategory.Sysid = shop.Sysid;
                                photoCategory.Template_name = item.TemplateName;
                                photoCategory.ModifyTime = System.DateTime.Now;
                                newList.Add(photoCategory);
                            }
                        }
                        shopDao.SaveSizeMappingTemplate(newList, e);
                    }
                    catch (global::System.Exception ex)
                    {
						Renrafen.CommonUtil.Log.WriteLog(StringResources.StringTable.s3p17td4mM(41720) + ex);
                        return false;
                    }
                }
                else
                {
					Renrafen.CommonUtil.Log.WriteLog(StringResources.StringTable.s3p17td4mM(41744) + rsp.SubErrMsg);
                    return false;
                }
            }
            catch (System.Exception ex)
            {
				Renrafen.CommonUtil.Log.WriteLog(ex.Message);
                return false;
            }

            return true;
        }

        /// <returns></returns>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool SyncAfterSaleShips(int e)
        {
            try
            {
                global::Top.Api.Request.AftersaleGetRequest req = new global::Top.Api.Request.AftersaleGetRequest();
                TopApi.TopApiClient client = ShopLookup.ShopLookup2.CreateToolInfo(e);

                if (client == null)
                {
                    Renrafen.CommonUtil.Log.WriteLog(StringResources.StringTable.s3p17td4mM(41310));
                    return false;
                }

                global::Top.Api.Response.AftersaleGetResponse rsp = null;
				rsp = client.ExecuteRequest<global::Top.Api.Response.AftersaleGetResponse>(req);
				
                if (!rsp.IsError)
                {
                    try
                    {
                        System.Collections.Generic.IList<Renrafen.ToolBox.DbEntity.Sys_ShopAfterSaleShip> inserList = new System.Collections.Generic.List<Renrafen.ToolBox.DbEntity.Sys_ShopAfterSaleShip>();
                        Renrafen.ToolBox.DbEntity.Sys_ShopAfterSaleShip panaPartnerization = null;
                        if (rsp.AfterSales != null && rsp.AfterSales.Count > 0)
						{
								
							foreach (global::Top.Api.Domain.AfterSale item in rsp.AfterSales)
							{
                                panaPartnerization = new Renrafen.ToolBox.DbEntity.Sys_ShopAfterSaleShip();
                                panaPartnerization.Keys = item.AfterSaleId.ToString();
                                panaPartnerization.Shopid = e;
                                panaPartnerization.Name = item.AfterSaleName;
                                panaPartnerization.Modifydate = System.DateTime.Now;
                                inserList.Add(panaPartnerization);
                            
							}
                        }
                        shopDao.SaveShopAfterSaleShip(inserList, e);
                    }
                    catch (global::System.Exception ex)
                    {
                        Renrafen.CommonUtil.Log.WriteLog(StringResources.StringTable.s3p17td4mM(41720) + ex);
                        return false;
                    }
                }
                else
                {
                    Renrafen.CommonUtil.Log.WriteLog(StringResources.StringTable.s3p17td4mM(41744) + rsp.SubErrMsg);
                    return false;
                }
            }
            catch (System.Exception ex)
            {
                Renrafen.CommonUtil.Log.WriteLog(ex.Message);
                return false;
            }

            return true;
        }
    }
}
