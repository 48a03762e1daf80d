using DevExpress.XtraEditors;
using jalrero.PDDZhuliItem.DbEntity;
using jalrero.PDDZhuliItem.IPresenter;
using Renrafen.CommonUtil;
using Renrafen.ToolBox.Common;
using Renrafen.ToolBox.Controls;
using Renrafen.ToolBox.DbEntity;
using Renrafen.ToolBox.Tool;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace jalrero.PDDZhuliItem.View
{
    public partial class OrderListView : UserControl
    {
        /// <summary>
        /// Rebuilds every grid column from scratch. The add order is the display order.
        /// LoadOrderListGridColumns looks cells up by these Name values, so it needs this method to
        /// have run first.
        /// </summary>
        public void InitFrozenColumn()
        {
            // A stored width of zero or less, including a missing setting, falls back to 500, and
            // that value is written back so later loads find it.
            int colProductNameWidth = DataConvert.ToInt(ToolServer.ConfigData.GetUserConfig("AppConfig","PDDItem","colProductName",""));
            if (colProductNameWidth <= 0)
            {
                colProductNameWidth = 500;
                ToolServer.ConfigData.SetUserConfig("AppConfig","PDDItem","colProductName", "500");
            }
            // Same fallback as the title width, using 200 here.
            int colProductCategoryWidth = DataConvert.ToInt(ToolServer.ConfigData.GetUserConfig("AppConfig", "PDDItem", "colProductCategory", ""));
            if (colProductCategoryWidth <= 0)
            {
                colProductCategoryWidth = 200;
                ToolServer.ConfigData.SetUserConfig("AppConfig", "PDDItem", "colProductCategory", "200");
            }
            dgvOrderList.Columns.Clear();

            dgvOrderList.AddCheckBoxColumn();
            dgvOrderList.CheckBoxColumnVisible = true;
            // Setting Frozen on a DataGridView column also freezes every column displayed to its
            // left, so the checkbox column added above stays pinned with this hidden id column.
            dgvOrderList.Columns.Add(new DataGridViewTextBoxColumn()
            {
                Name = "colProductId",
                HeaderText = "colProductId",
                Visible = false,
                AutoSizeMode = DataGridViewAutoSizeColumnMode.None,
                Frozen = true,
                SortMode = DataGridViewColumnSortMode.Automatic
            });
            dgvOrderList.Columns.Add(new DataGridViewTextBoxColumn()
            {
                Name = "colShop",
                HeaderText = "上传店铺",
                Visible = true,
                AutoSizeMode = DataGridViewAutoSizeColumnMode.None,
                SortMode = DataGridViewColumnSortMode.Automatic
            });
           
            dgvOrderList.Columns.Add(new DataGridViewLinkColumn()
            {
                Name = "colEdit",
                HeaderText="编辑",
                Visible = true,
                AutoSizeMode = DataGridViewAutoSizeColumnMode.None,
                SortMode = DataGridViewColumnSortMode.Automatic
            });
            dgvOrderList.Columns.Add(new DataGridViewTextBoxColumn()
            {
                Name = "colErrMsg",
                HeaderText="信息",
                Visible = true,
                AutoSizeMode = DataGridViewAutoSizeColumnMode.None,
                SortMode = DataGridViewColumnSortMode.Automatic
            });
            dgvOrderList.Columns.Add(new DataGridViewTextBoxColumn()
            {
                Name = "colProductName",
                HeaderText="商品标题",
                Visible = true,
                AutoSizeMode = DataGridViewAutoSizeColumnMode.None,
                Width=colProductNameWidth,
                SortMode = DataGridViewColumnSortMode.Automatic
            });

            dgvOrderList.Columns.Add(new DataGridViewTextBoxColumn()
            {
                Name = "colProductCategory",
                HeaderText="商品分类",
                Visible = true,
                AutoSizeMode = DataGridViewAutoSizeColumnMode.None,
                Width=colProductCategoryWidth,
                SortMode = DataGridViewColumnSortMode.Automatic
            });
            dgvOrderList.Columns.Add(new DataGridViewTextBoxColumn()
            {
                Name = "colProductType",
                HeaderText="商品类型",
                Visible = true,
                AutoSizeMode = DataGridViewAutoSizeColumnMode.None,
                SortMode = DataGridViewColumnSortMode.Automatic
            });
            dgvOrderList.Columns.Add(new DataGridViewTextBoxColumn()
            {
                Name = "colIsSale",
                HeaderText="是否预售",
                Visible = true,
                AutoSizeMode = DataGridViewAutoSizeColumnMode.None,
                SortMode = DataGridViewColumnSortMode.Automatic
            });
            dgvOrderList.Columns.Add(new DataGridViewTextBoxColumn()
            {
                Name = "colSendTime",
                HeaderText="发货时间承诺",
                Visible = true,
                AutoSizeMode = DataGridViewAutoSizeColumnMode.None,
                SortMode = DataGridViewColumnSortMode.Automatic
            });
            dgvOrderList.Columns.Add(new DataGridViewTextBoxColumn()
            {
                Name = "colIsAllowReturn",
                HeaderText="7天无理由退货",
                Visible = true,
                AutoSizeMode = DataGridViewAutoSizeColumnMode.None,
                SortMode = DataGridViewColumnSortMode.Automatic
            });
            dgvOrderList.Columns.Add(new DataGridViewTextBoxColumn()
            {
                Name = "colProductMarketPrice",
                HeaderText = "商品市场价",
                Visible = true,
                AutoSizeMode = DataGridViewAutoSizeColumnMode.None,
                SortMode = DataGridViewColumnSortMode.Automatic
            });
            // Programmatic so a header click does not sort the "min-max" range text as a string;
            // the hidden colSortByTeamPrice column holds the numeric key for this column.
            dgvOrderList.Columns.Add(new DataGridViewTextBoxColumn()
            {
                Name = "colProductTeamPrice",
                HeaderText="商品团购价",
                Visible = true,
                AutoSizeMode = DataGridViewAutoSizeColumnMode.None,
                SortMode = DataGridViewColumnSortMode.Programmatic
            });
            // Programmatic for the same reason as the team price column; colSortBySinglePrice
            // holds the numeric key.
            dgvOrderList.Columns.Add(new DataGridViewTextBoxColumn()
            {
                Name = "colProductPrice",
                HeaderText="商品单买价",
                Visible = true,
                AutoSizeMode = DataGridViewAutoSizeColumnMode.None,
                SortMode = DataGridViewColumnSortMode.Programmatic
            });
            dgvOrderList.Columns.Add(new DataGridViewTextBoxColumn()
            {
                Name = "colUploadState",
                HeaderText="上传状态",
                Visible = true,
                AutoSizeMode = DataGridViewAutoSizeColumnMode.None,
                SortMode = DataGridViewColumnSortMode.Automatic
            });
            dgvOrderList.Columns.Add(new DataGridViewTextBoxColumn()
            {
                Name = "colCatchUrl",
                HeaderText="抓取源链接",
                Visible = true,
                AutoSizeMode = DataGridViewAutoSizeColumnMode.None,
                SortMode = DataGridViewColumnSortMode.Automatic
            });
            dgvOrderList.Columns.Add(new DataGridViewTextBoxColumn()
            {
                Name = "colUploadStateValue",
                HeaderText="状态",
                Visible = false,
                AutoSizeMode = DataGridViewAutoSizeColumnMode.None,
                SortMode = DataGridViewColumnSortMode.Automatic
            });
            // Hidden decimal sort key. It holds the minimum team price even when the visible cell
            // shows a range.
            dgvOrderList.Columns.Add(new DataGridViewTextBoxColumn()
            {
                Name = "colSortByTeamPrice",
                HeaderText="团购价排序",
                Visible = false,
                AutoSizeMode = DataGridViewAutoSizeColumnMode.None,
                SortMode = DataGridViewColumnSortMode.Automatic,
            });
            // Hidden decimal sort key. It holds the minimum single-buy price.
            dgvOrderList.Columns.Add(new DataGridViewTextBoxColumn()
            {
                Name = "colSortBySinglePrice",
                HeaderText="单买价排序",
                Visible = false,
                AutoSizeMode = DataGridViewAutoSizeColumnMode.None,
                SortMode = DataGridViewColumnSortMode.Automatic
            });
            dgvOrderList.Columns.Add(new DataGridViewTextBoxColumn()
            {
                Name = "colUploadTime",
                HeaderText = "上传时间",
                Visible = true,
                AutoSizeMode = DataGridViewAutoSizeColumnMode.None,
                SortMode = DataGridViewColumnSortMode.Automatic
            });
            dgvOrderList.Columns.Add(new DataGridViewTextBoxColumn()
            {
                Name = "colItemPostFee",
                HeaderText = "原商品运费",
                Visible = true,
                AutoSizeMode = DataGridViewAutoSizeColumnMode.None,
                SortMode = DataGridViewColumnSortMode.Automatic
            });
        }

        /// <summary>
        /// Runs the private overload through the progress-bar helper and casts its object result
        /// back to the dictionary.
        /// </summary>
        public IDictionary<int,IList<decimal>> GetMinAndMaxPriceDic(IList<Sp_pddItem> itemList)
        {
            return ExcuteUseProgessBar.Excute("加载商品信息中", new ExcuteDelegate(this.GetMinAndMaxPriceDic),itemList) as IDictionary<int, IList<decimal>>;
        }
        /// <summary>
        /// For each item, stores its SKU prices as [min price, max price, min multi price, max
        /// multi price] under the item Id. An item with no SKUs gets four zeros. If an Id repeats,
        /// the later item's entry replaces the earlier one. Example: SKU prices 12, 8 and 15 give
        /// min 8 and max 15.
        /// </summary>
        private object GetMinAndMaxPriceDic(params object[] parms)
        {
            IDictionary<int, IList<decimal>> dic = new Dictionary<int, IList<decimal>>();
            IList<Sp_pddItem> itemList = parms[0] as IList<Sp_pddItem>;
            IList<Sp_sku> skuList;
            decimal min,max,multiMin,multiMax;
            IList<decimal> list;
            foreach (var item in itemList)
            {
                skuList = OrderListPresenter.getSkuByItemId(item.Id);
                min = 0;
                max = 0;
                multiMin = 0;
                multiMax = 0;
                if (skuList != null && skuList.Count > 0)
                {
                    foreach (var sku in skuList)
                    {
                        // A min and max that are both zero count as not yet set, so the next SKU's
                        // price seeds both values.
                        if (min == 0 && max == 0)
                        {
                            min = sku.Price.ToDecimal();
                            max = sku.Price.ToDecimal();
                        }
                        else
                        {
                            if (sku.Price.ToDecimal() > max)
                            {
                                max = sku.Price.ToDecimal();
                            }
                            if (sku.Price.ToDecimal() < min)
                            {
                                min = sku.Price.ToDecimal();
                            }
                        }
                         
                        if (multiMin == 0 && multiMax == 0)
                        {
                            multiMin = sku.Multi_price.ToDecimal();
                            multiMax = sku.Multi_price.ToDecimal();
                        }
                        else
                        {
                            if (sku.Multi_price.ToDecimal() > multiMax)
                            {
                                multiMax = sku.Multi_price.ToDecimal();
                            }
                            if (sku.Multi_price.ToDecimal() < multiMin)
                            {
                                multiMin = sku.Multi_price.ToDecimal();
                            }
                        }
                    }
                }
                list = new List<decimal>();
                list.Add(min);
                list.Add(max);
                list.Add(multiMin);
                list.Add(multiMax);
                dic[item.Id] = list;
            }
            return dic;
        }
        
        /// <summary>
        /// Fills one row per item, tagging the row with its item. Existing rows are cleared first,
        /// so passing an empty list leaves the grid empty.
        /// </summary>
        public void LoadOrderListGridColumns(IList<Sp_pddItem> itemList)
        {
            if (dgvOrderList.Rows.Count > 0)
            {
                dgvOrderList.Rows.Clear();
                GC.Collect();
            }
            int rowIndex = 0;
            if (itemList.Count > 0)
            {
                foreach (var item in itemList)
                {
                    rowIndex = dgvOrderList.Rows.Add();
                    var row = dgvOrderList.Rows[rowIndex];
                    row.Tag = item;
                    row.Cells["colEdit"].Value = "编辑";
                    row.Cells["colProductId"].Value = item.Id;
                    Sys_shop shop = ToolServer.ShopData.GetShopById(item.ShopId);
                    if (shop != null)
                    {
                        row.Cells["colShop"].Value = shop.Name;
                    }
                    else
                    {
                        row.Cells["colShop"].Value = "";
                    }
                    row.Cells["colProductName"].Value = item.Goods_name;
                    row.Cells["colProductMarketPrice"].Value = item.Market_price.ToDecimal();
                    decimal min = item.minSinglePrice.ToDecimal();
                    decimal max = item.maxSinglePrice.ToDecimal();
                    decimal multiMin = item.minTeamPrice.ToDecimal();
                    decimal multiMax = item.maxTeamPrice.ToDecimal();
                    // A range is shown as text, for example 9.9 and 19.9 give "9.9-19.9". The sort
                    // column gets the minimum, 9.9, so ranges sort by their lowest price.
                    if (min != max)
                    {
                        row.Cells["colProductPrice"].Value = min + "-" + max;
                        row.Cells["colSortBySinglePrice"].Value = Renrafen.CommonUtil.DataConvert.ToDecimal(min);
                    }
                    else
                    {
                        row.Cells["colProductPrice"].Value = Renrafen.CommonUtil.DataConvert.ToString(min);
                        row.Cells["colSortBySinglePrice"].Value = Renrafen.CommonUtil.DataConvert.ToDecimal(min);
                    }

                    // Same rule as the single price: a range shows as "min-max" text, and the sort
                    // key is multiMin.
                    if (multiMin != multiMax)
                    {
                        row.Cells["colProductTeamPrice"].Value = multiMin + "-" + multiMax;
                        row.Cells["colSortByTeamPrice"].Value = Renrafen.CommonUtil.DataConvert.ToDecimal(multiMin);
                    }
                    else
                    {
                        row.Cells["colProductTeamPrice"].Value = Renrafen.CommonUtil.DataConvert.ToString(multiMin);
                        row.Cells["colSortByTeamPrice"].Value = Renrafen.CommonUtil.DataConvert.ToDecimal(multiMin);
                    }
                    row.Cells["colErrMsg"].Value = item.ErrorMsg;
                    // The error cell turns red only when it holds text other than this notice
                    // text.
                    if (item.ErrorMsg != "请在“发布新商品”中查看" && !string.IsNullOrEmpty(item.ErrorMsg))
                    {
                        row.Cells["colErrMsg"].Style.ForeColor = Color.Red;
                    }
                    // Any Upload_state other than 0 shows as uploaded.
                    if (item.Upload_state == 0)
                    {
                        row.Cells["colUploadState"].Value = "未上传";
                    }
                    else
                    {
                        row.Cells["colUploadState"].Value = "已上传";
                    }
                    row.Cells["colProductCategory"].Value = item.Category_name + ">>" + item.Category_name2 + ">>" + item.Category_name3;
                    // A Goods_type outside 1 to 4 leaves the type cell empty.
                    if (item.Goods_type == "1")
                    {
                        row.Cells["colProductType"].Value = "普通商品";
                    }
                    else if (item.Goods_type == "2")
                    {
                        row.Cells["colProductType"].Value = "进口商品";
                    }
                    else if (item.Goods_type == "3")
                    {
                        row.Cells["colProductType"].Value = "直供（保税）商品";
                    }
                    else if (item.Goods_type == "4")
                    {
                        row.Cells["colProductType"].Value = "直邮商品";
                    }

                    if (item.Is_pre_sale == "1")
                    {
                        row.Cells["colIsSale"].Value = "是";
                    }
                    else
                    {
                        row.Cells["colIsSale"].Value = "否";
                    }
                    // Cleared first so that a Shipment_limit_second not matched below shows as
                    // blank.
                    row.Cells["colSendTime"].Value = "";
                    if (item.Is_refundable == "1")
                    {
                        row.Cells["colIsAllowReturn"].Value = "是";
                    }
                    else
                    {
                        row.Cells["colIsAllowReturn"].Value = "否";
                    }
                    // The limits are in seconds: 86400 = 24 h, 172800 = 48 h, 432000 = 120 h.
                    if (item.Shipment_limit_second == "86400")
                    {
                        row.Cells["colSendTime"].Value = "24小时";
                    }
                    else if (item.Shipment_limit_second == "172800")
                    {
                        row.Cells["colSendTime"].Value = "48小时";
                    }
                    else if (item.Shipment_limit_second == "432000")
                    {
                        row.Cells["colSendTime"].Value = "120小时";
                    }
                    row.Cells["colCatchUrl"].Value = item.CatchUrl;
                    row.Cells["colUploadStateValue"].Value = item.Upload_state;
                    // DateTime.MinValue means no upload time, and the cell is left empty.
                    if (item.uploadTime != DateTime.MinValue)
                    {
                        row.Cells["colUploadTime"].Value = item.uploadTime;
                    }
                    // An empty or null post fee displays as "0".
                    if (!string.IsNullOrEmpty(item.PostFee))
                    {
                        row.Cells["colItemPostFee"].Value = item.PostFee;
                    }
                    else
                    {
                        row.Cells["colItemPostFee"].Value = "0";
                    }
                }
                dgvOrderList.SortRowHeaderIndex();
                // This is inside the Count > 0 branch, so row 0 exists. The call removes the
                // default selection from the first row.
                dgvOrderList.Rows[0].Selected = false;
            }
        }
        
       

        /// <summary>
        /// Splits the list into 1-based pages keyed in _dicSpPddItem and shows page 1. The paging
        /// state is reset on every call.
        /// </summary>
        public void LoadOrderListAndPage(IList<Sp_pddItem> itemsList)
        {
            _dicSpPddItem = new Dictionary<int, IList<Sp_pddItem>>();
            _pageNum = 0;
            _currPage = 1;
            _countPage = 1;
            _pageSize = DataConvert.ToInt(ToolServer.ConfigData.GetUserConfig("AppConfig","PDDZhuliItemPage", "PDDZhuliItemPageCount", ""));
            // A page size of 0 would make the division and modulo below throw, so 0 is replaced
            // with 100 and that value is saved back to the user config.
            if (_pageSize == 0)
            {
                ToolServer.ConfigData.SetUserConfig("AppConfig", "PDDZhuliItemPage", "PDDZhuliItemPageCount", "100");
                _pageSize = 100;
            }
            int cout = itemsList.Count;
            _totalCount = cout;
            if (cout > 0)
            {
                // Ceiling division: 250 items at 100 per page gives 2 with remainder 50, so 3
                // pages.
                _countPage = cout / _pageSize;
                if ((cout % _pageSize) > 0)
                {
                    _countPage++;
                }

                if (_countPage > 1)
                {

                    for (int i = 0; i < _countPage; i++)
                    {
                        int page = i + 1;
                        IList<Sp_pddItem> list = new List<Sp_pddItem>();
                        // Page i covers indexes i*_pageSize up to (i+1)*_pageSize-1. The break
                        // stops the last page at the end of the list, so in the 250/100 example
                        // page 3 holds 50 items.
                        for (int j = i * _pageSize; j < (i + 1) * _pageSize; j++)
                        {
                            if (j > (itemsList.Count - 1))
                            {
                                break;
                            }
                            list.Add(itemsList[j]);
                        }
                        if (_dicSpPddItem.ContainsKey(page))
                        {
                            page++;
                        }
                        _dicSpPddItem.Add(page, list);
                    }
                }
                else
                {
                    // A single page stores the caller's list object directly under key 1.
                    _dicSpPddItem.Add(1, itemsList);
                }
            }

            // This is empty only when itemsList is empty. In that case the grid is cleared through
            // the fallback call, and the label shows 1 page with 0 items.
            if (_dicSpPddItem != null && _dicSpPddItem.Count > 0)
            {
                LoadOrderListGridColumns(_dicSpPddItem[1]);
                // _pageNum is the number of rows on the current page, not a page index.
                _pageNum = _dicSpPddItem[1].Count;
            }
            else
            {
                LoadOrderListGridColumns(itemsList);
                _pageNum = itemsList.Count;
            }

            lblPageMessage.Text = "共" + _countPage + "页" + cout + "条商品信息,每页显示" + _pageSize + "条,当前第" + _currPage + "页" + _pageNum + "条。";
            // Previous stays disabled because the view always starts on page 1. Next is enabled
            // only when there is more than one page.
            btnNext.Enabled = false;
            btnPrev.Enabled = false;
            if (_countPage > 1)
            {
                btnNext.Enabled = true;
            }
        }
    }
}
