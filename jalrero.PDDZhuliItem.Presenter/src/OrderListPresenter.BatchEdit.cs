using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Renrafen.CommonUtil;
using Renrafen.ToolBox.Tool;
using TELBEVEL.Request;
using TELBEVEL.Response;
using jalrero.PDDZhuliItem.Common;
using jalrero.PDDZhuliItem.DbEntity;
using jalrero.PDDZhuliItem.DbEntity.ViewEntity;
using jalrero.PDDZhuliItem.View;

namespace jalrero.PDDZhuliItem.Presenter
{
    /// <summary>
    /// 选中商品的批量修改与运费模板：各修改先由对话框取得新值，再逐个保存选中的商品（列表随后由视图刷新）
    /// </summary>
    public partial class OrderListPresenter
    {
        /// <summary>
        /// 逐个取出选中的商品，修改后保存
        /// </summary>
        private void EditItems(List<int> itemIds, Action<Sp_pddItem> edit)
        {
            foreach (int itemId in itemIds)
            {
                Sp_pddItem item = _orderListService.GetSpItem(itemId);
                if (item != null)
                {
                    edit(item);
                    _orderListService.SaveItem(item);
                }
            }
        }

        public void BatchEditShopAndCat(List<int> itemIds)
        {
            using (BatchEditShopAndCatView view = new BatchEditShopAndCatView())
            {
                if (view.ShowEdit() != DialogResult.OK || view.ShopId == 0 || string.IsNullOrEmpty(view.CatId))
                {
                    return;
                }
                IList<string> names = view.CatNames;
                EditItems(itemIds, delegate (Sp_pddItem item)
                {
                    item.ShopId = view.ShopId;
                    item.Cat_id = view.CatId;
                    item.Category_name = names[0];
                    item.Category_name2 = names.Count > 1 ? names[1] : "";
                    item.Category_name3 = names.Count > 2 ? names[2] + (names.Count > 3 ? "|" + names[3] : "") : "";
                });
            }
        }

        /// <summary>
        /// 运费模板属于店铺：选中商品改用所选模板，上传到模板的店铺
        /// </summary>
        public void BatchEditTemplate(List<int> itemIds)
        {
            using (ManageCastTemplateView view = new ManageCastTemplateView(this))
            {
                Sp_pddItem first = _orderListService.GetSpItem(itemIds[0]);
                view.ShopId = first != null ? first.ShopId : 0;
                if (view.ShowDialog() != DialogResult.OK || view.SelectedTemplate == null)
                {
                    return;
                }
                Pdd_template template = view.SelectedTemplate;
                EditItems(itemIds, delegate (Sp_pddItem item)
                {
                    item.ShopId = template.Shopid;
                    item.templateid = template.Templateid;
                });
            }
        }

        public void BatchEditDesc(List<int> itemIds)
        {
            using (BatchEditView view = new BatchEditView("批量修改商品描述"))
            {
                TextBox txbDesc = view.AddText("txbDesc", "商品描述", "", true);
                if (view.ShowEdit() == DialogResult.OK)
                {
                    EditItems(itemIds, delegate (Sp_pddItem item) { item.Goods_desc = txbDesc.Text; });
                }
            }
        }

        public void BatchEditFabric(List<int> itemIds)
        {
            using (BatchEditView view = new BatchEditView("批量修改服饰属性"))
            {
                ComboBox cmbFabric = view.AddCombo("cmbFabric", "面料", fabricEnum.fabricList(), false);
                ComboBox cmbFabricContent = view.AddCombo("cmbFabricContent", "面料含量", fabricEnum.fabricContentList(), false);
                if (view.ShowEdit() == DialogResult.OK)
                {
                    EditItems(itemIds, delegate (Sp_pddItem item)
                    {
                        item.fabric = BatchEditView.ComboValue(cmbFabric);
                        item.fabric_content = BatchEditView.ComboValue(cmbFabricContent);
                    });
                }
            }
        }

        public void BatchEditFoodInfo(List<int> itemIds)
        {
            using (BatchEditView view = new BatchEditView("批量修改食品安全属性"))
            {
                NumericUpDown txbShelf_life = view.AddNumber("txbShelf_life", "保质期(天)", 0);
                TextBox txbProduction_license = view.AddText("txbProduction_license", "生产许可证/备案号", "", false);
                TextBox txbProduction_standard_number = view.AddText("txbProduction_standard_number", "产品执行标准", "", false);
                DateTimePicker dtpStart = view.AddDate("dtpStart", "生产日期(开始)");
                DateTimePicker dtpEnd = view.AddDate("dtpEnd", "生产日期(截止)");
                if (view.ShowEdit() == DialogResult.OK)
                {
                    EditItems(itemIds, delegate (Sp_pddItem item)
                    {
                        item.shelf_life = (int)txbShelf_life.Value;
                        item.production_license = txbProduction_license.Text;
                        item.production_standard_number = txbProduction_standard_number.Text;
                        item.start_production_date = dtpStart.Value;
                        item.end_production_date = dtpEnd.Value;
                    });
                }
            }
        }

        public void BatchEditPreSaleInfo(List<int> itemIds)
        {
            using (BatchEditView view = new BatchEditView("批量修改预售信息"))
            {
                CheckBox ckbis_pre_sale = view.AddCheck("ckbis_pre_sale", "预售商品");
                DateTimePicker dtpPreSale = view.AddDate("dtpPreSale", "预售发货时间");
                if (view.ShowEdit() == DialogResult.OK)
                {
                    //预售时间存为秒数时间戳，与编辑商品时一致
                    string time = ckbis_pre_sale.Checked ? DataConvert.ToString((long)(dtpPreSale.Value.ToUniversalTime() - new DateTime(1970, 1, 1)).TotalSeconds) : "";
                    EditItems(itemIds, delegate (Sp_pddItem item)
                    {
                        item.Is_pre_sale = ckbis_pre_sale.Checked ? "1" : "0";
                        item.Pre_sale_time = time;
                    });
                }
            }
        }

        public void BatchEditGoodsType(List<int> itemIds)
        {
            using (BatchEditView view = new BatchEditView("批量修改商品类型"))
            {
                ComboBox cmbGoodsType = view.AddCombo("cmbGoodsType", "商品类型", new List<Bean> { new Bean("普通商品", "1"), new Bean("进口商品", "2"),
                    new Bean("直供（保税）商品", "3"), new Bean("直邮商品", "4"), new Bean("行邮商品", "18") }, false);
                if (view.ShowEdit() == DialogResult.OK)
                {
                    EditItems(itemIds, delegate (Sp_pddItem item) { item.Goods_type = BatchEditView.ComboValue(cmbGoodsType); });
                }
            }
        }

        /// <summary>
        /// 选中商品每个SKU的库存
        /// </summary>
        public void BatchEditSkuNums(List<int> itemIds)
        {
            using (BatchEditView view = new BatchEditView("批量修改SKU库存"))
            {
                NumericUpDown txbNum = view.AddNumber("txbNum", "每个SKU的库存", 100);
                if (view.ShowEdit() != DialogResult.OK)
                {
                    return;
                }
                foreach (int itemId in itemIds)
                {
                    IList<Sp_sku> skuList = _orderListService.getSkuByItemId(itemId);
                    foreach (Sp_sku sku in skuList)
                    {
                        sku.Quantity_delta = DataConvert.ToString((int)txbNum.Value);
                    }
                    _orderListService.SaveSkuList(skuList);
                }
            }
        }

        public void BatchEditIsFolt(List<int> itemIds, bool isFolt)
        {
            EditItems(itemIds, delegate (Sp_pddItem item) { item.Is_folt = isFolt ? "1" : "0"; });
        }

        public void BatchEditIsRefundable(List<int> itemIds, bool isRefundable)
        {
            EditItems(itemIds, delegate (Sp_pddItem item) { item.Is_refundable = isRefundable ? "1" : "0"; });
        }

        public void BatchEditIsQuanguolianbao(List<int> itemIds, bool isQuanguolianbao)
        {
            EditItems(itemIds, delegate (Sp_pddItem item) { item.quan_guo_lian_bao = isQuanguolianbao ? "1" : "0"; });
        }

        public void BatchEditSendTime(List<int> itemIds, string seconds)
        {
            EditItems(itemIds, delegate (Sp_pddItem item) { item.Shipment_limit_second = seconds; });
        }

        /// <summary>
        /// 每个商品的SKU统一为其最高（或最低）的单买价与拼团价
        /// </summary>
        public void BatchEditPriceBySku(List<int> itemIds, bool high)
        {
            foreach (int itemId in itemIds)
            {
                IList<Sp_sku> skuList = _orderListService.getSkuByItemId(itemId);
                if (skuList.Count == 0)
                {
                    continue;
                }
                decimal price = DataConvert.ToDecimal(skuList[0].Price);
                decimal multiPrice = DataConvert.ToDecimal(skuList[0].Multi_price);
                foreach (Sp_sku sku in skuList)
                {
                    price = high ? Math.Max(price, DataConvert.ToDecimal(sku.Price)) : Math.Min(price, DataConvert.ToDecimal(sku.Price));
                    multiPrice = high ? Math.Max(multiPrice, DataConvert.ToDecimal(sku.Multi_price)) : Math.Min(multiPrice, DataConvert.ToDecimal(sku.Multi_price));
                }
                foreach (Sp_sku sku in skuList)
                {
                    sku.Price = DataConvert.ToString(price);
                    sku.Multi_price = DataConvert.ToString(multiPrice);
                }
                _orderListService.SaveSkuList(skuList);
            }
        }

        /// <summary>
        /// 类目的商品属性（拼多多 pdd.goods.cat.rule.get）
        /// </summary>
        private IList<goods_properties_rule_property> GetCatProperties(int shopId, string catId)
        {
            GetGoodsCatRuleResponse res = ToolServer.Pdd.Item.GetGoodsCatRule(new GetGoodsCatRuleRequest { cat_id = catId }, shopId);
            if (res == null || res.Response == null || res.Response.goods_properties_rule == null || res.Response.goods_properties_rule.properties == null)
            {
                return new List<goods_properties_rule_property>();
            }
            return res.Response.goods_properties_rule.properties;
        }

        /// <summary>
        /// 商品的一条类目属性：替换同一属性原有的值
        /// </summary>
        private static void SetProperty(IList<Sp_property> propertyList, int itemId, goods_properties_rule_property property, string vid, string value)
        {
            for (int i = propertyList.Count - 1; i >= 0; i--)
            {
                if (propertyList[i].Template_pid == property.id)
                {
                    propertyList.RemoveAt(i);
                }
            }
            propertyList.Add(new Sp_property { Itemid = itemId, Template_pid = property.id, Name_alias = property.name, Vid = vid, Value = value });
        }

        /// <summary>
        /// 按类目修改属性：每个类目一个对话框，列出类目的属性，填写的属性值写入该类目的选中商品
        /// </summary>
        public void BatchEditProperty(Dictionary<int, BatchEditPropertyEntity> dicBatchEditPropertyEntity)
        {
            foreach (BatchEditPropertyEntity entity in dicBatchEditPropertyEntity.Values)
            {
                IList<goods_properties_rule_property> properties = GetCatProperties(entity.shopIdList[0], DataConvert.ToString(entity.CatID));
                using (BatchEditView view = new BatchEditView("批量修改属性：" + entity.CatName))
                {
                    Dictionary<goods_properties_rule_property, ComboBox> cmbDic = new Dictionary<goods_properties_rule_property, ComboBox>();
                    foreach (goods_properties_rule_property property in properties)
                    {
                        IList<Bean> values = new List<Bean>();
                        foreach (goods_properties_rule_value value in property.values ?? new List<goods_properties_rule_value>())
                        {
                            values.Add(new Bean(value.value, value.vid));
                        }
                        cmbDic[property] = view.AddCombo("cmbProperty" + property.id, property.name + (property.required ? "*" : ""), values, true);
                    }
                    if (properties.Count == 0)
                    {
                        XtraMessageBox.Show("未能取得类目" + entity.CatName + "的属性，请检查店铺的授权");
                        continue;
                    }
                    if (view.ShowEdit() != DialogResult.OK)
                    {
                        continue;
                    }
                    foreach (int itemId in entity.itemIdList)
                    {
                        IList<Sp_property> propertyList = _orderListService.getPropertyByItemId(itemId);
                        foreach (KeyValuePair<goods_properties_rule_property, ComboBox> pair in cmbDic)
                        {
                            Bean bean = pair.Value.SelectedItem as Bean;
                            string value = pair.Value.Text.Trim();
                            if (!string.IsNullOrEmpty(value))
                            {
                                SetProperty(propertyList, itemId, pair.Key, bean != null && bean.Name == value ? bean.Value : "", value);
                            }
                        }
                        _orderListService.SavePropertyList(propertyList, itemId);
                    }
                }
            }
        }

        /// <summary>
        /// 一键补全属性：按商品类目的属性规则，采集来的同名属性对应到类目属性，仍缺的必填属性取第一个可选值
        /// </summary>
        public void BatchSetProperty(List<int> itemIds)
        {
            Dictionary<string, IList<goods_properties_rule_property>> ruleDic = new Dictionary<string, IList<goods_properties_rule_property>>();
            foreach (int itemId in itemIds)
            {
                Sp_pddItem item = _orderListService.GetSpItem(itemId);
                if (item == null || string.IsNullOrEmpty(item.Cat_id))
                {
                    continue;
                }
                string key = item.ShopId + "_" + item.Cat_id;
                if (!ruleDic.ContainsKey(key))
                {
                    ruleDic[key] = GetCatProperties(item.ShopId, item.Cat_id);
                }
                IList<Sp_property> propertyList = _orderListService.getPropertyByItemId(itemId);
                foreach (goods_properties_rule_property property in ruleDic[key])
                {
                    Sp_property has = null, collected = null;
                    foreach (Sp_property temp in propertyList)
                    {
                        if (temp.Template_pid == property.id && !string.IsNullOrEmpty(temp.Value))
                        {
                            has = temp;
                        }
                        else if ((string.IsNullOrEmpty(temp.Template_pid) || temp.Template_pid == "0") && temp.Name_alias == property.name)
                        {
                            collected = temp;
                        }
                    }
                    if (has != null)
                    {
                        continue;
                    }
                    IList<goods_properties_rule_value> values = property.values ?? new List<goods_properties_rule_value>();
                    if (collected != null)
                    {
                        string vid = "";
                        foreach (goods_properties_rule_value value in values)
                        {
                            if (value.value == collected.Value)
                            {
                                vid = value.vid;
                            }
                        }
                        propertyList.Remove(collected);
                        SetProperty(propertyList, itemId, property, vid, collected.Value);
                    }
                    else if (property.required && values.Count > 0)
                    {
                        SetProperty(propertyList, itemId, property, values[0].vid, values[0].value);
                    }
                }
                _orderListService.SavePropertyList(propertyList, itemId);
            }
        }

        public IList<Pdd_template> GetTemplateListByShopId(int shopId)
        {
            return _orderListService.GetTemplateListByShopId(shopId);
        }

        /// <summary>
        /// 从拼多多取回店铺的运费模板，替换本地保存的
        /// </summary>
        public void reflushCastTemplate(int shopId)
        {
            _orderListService.reflushCastTemplate(shopId);
        }

        public void DeleteTemplateById(int id)
        {
            _orderListService.DeleteTemplateById(id);
        }
    }
}
