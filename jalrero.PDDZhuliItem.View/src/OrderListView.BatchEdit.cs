using DevExpress.XtraEditors;
using jalrero.PDDZhuliItem.Common;
using jalrero.PDDZhuliItem.DbEntity;
using jalrero.PDDZhuliItem.DbEntity.ViewEntity;
using jalrero.PDDZhuliItem.IPresenter;
using TELBEVEL.Request;
using Renrafen.CommonUtil;
using Renrafen.ToolBox.Common;
using Renrafen.ToolBox.Controls;
using Renrafen.ToolBox.DbEntity;
using Renrafen.ToolBox.Tool;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;

namespace jalrero.PDDZhuliItem.View
{
    public partial class OrderListView : UserControl
    {
        private void tsBatchEditPreSaleInfo_Click(object sender, EventArgs e)
        {
            // Ids come from the colProductId cell of each selected row. An empty selection stops
            // before the presenter is called.
            List<int> itemIds = new List<int>();
            foreach (DataGridViewRow row in this.dgvOrderList.SelectedRows)
            {
                itemIds.Add(DataConvert.ToInt(row.Cells["colProductId"].Value));
            }
            if ((itemIds == null) || (itemIds.Count == 0))
            {
                XtraMessageBox.Show("请先勾选需要修改的商品");
            }
            else
            {
                this.OrderListPresenter.BatchEditPreSaleInfo(itemIds);
                XtraMessageBox.Show("批量预售信息成功！");
                foreach (int itemId in itemIds)
                {
                    // Each edited row is reloaded one by one, so the grid shows the values the
                    // presenter just saved.
                    this.LoadDgvView(itemId);
                }
                // The selection handler is invoked directly with null arguments, so it must not
                // use sender or e. It refreshes whatever depends on the current selection after
                // the rows above are reloaded.
                this.dgvOrderList_SelectionChanged(null, null);
            }

        }

        private void tsDelCommitItem_Click(object sender, EventArgs e)
        {
            // OKCancel can only return OK or Cancel, and closing the box counts as Cancel. Any
            // result other than Cancel means the user confirmed.
            if (XtraMessageBox.Show("您确定要清除所有已提交的商品吗?", "操作提示", MessageBoxButtons.OKCancel) != DialogResult.Cancel)
            {
                ExcuteUseProgessBar.Excute("删除商品", new ExcuteDelegate(this.DeleteCommitItem), new object[0]);
            }
        }

        /// <summary>
        /// Runs under the progress bar through ExcuteDelegate. It returns a boxed bool instead of
        /// throwing: exceptions are logged and reported as false.
        /// </summary>
        private object DeleteCommitItem(object[] obj)
        {
            try
            {
                this.OrderListPresenter.DeleteCommitItem();
                return true;
            }
            catch (Exception exception)
            {
                Log.WriteLog(exception);
                return false;
            }
        }

        private void tsBatchEditGoodsType_Click(object sender, EventArgs e)
        {
            List<int> itemIds = new List<int>();
            foreach (DataGridViewRow row in this.dgvOrderList.SelectedRows)
            {
                itemIds.Add(DataConvert.ToInt(row.Cells["colProductId"].Value));
            }
            if ((itemIds == null) || (itemIds.Count == 0))
            {
                XtraMessageBox.Show("请先勾选需要修改的商品");
            }
            else
            {

                this.OrderListPresenter.BatchEditGoodsType(itemIds);
                XtraMessageBox.Show("批量商品类型成功！");
                foreach (int itemId in itemIds)
                {
                    this.LoadDgvView(itemId);
                }
                this.dgvOrderList_SelectionChanged(null, null);
            }

        }

        private void tsbCopeShop_Click(object sender, EventArgs e)
        {

            XtraMessageBox.Show("根据拼多多相关规定，所有服务商必须配合整改，否则服务商与商家将一同受罚！禁止抓取和复制拼多多商品到拼多多店铺（抓取其他平台没限制）,该功能将于2019年8月31日下线。");

            CopyShopView view = new CopyShopView();
            view._presenter = this.OrderListPresenter;
            // The presenter must be assigned before InitShop, which runs with it.
            view.InitShop();
            if (view.ShowDialog() == DialogResult.OK)
            {
                string fromShopId = view.FromShopId;
                PDDCommonProperty common = view.CommonProperty;
                int num = this.OrderListPresenter.CatchPDDShopCopy(fromShopId, common);
                // num is the count of addresses the presenter filtered out as invalid or failed.
                // Zero shows no message.
                if (num > 0)
                {
                    XtraMessageBox.Show("抓取地址中有" + num + "条不符合规范或抓取失败，已经自动过滤");
                }
            }
            // The state filter is reset to "0" and the list is searched again even when the dialog
            // was cancelled. The grid is therefore always reloaded with the current shop and
            // search text.
            this.cmbState.SelectedValue = "0";
            int shopId = DataConvert.ToInt(this.cmbshop.SelectedValue);
            int state = DataConvert.ToInt(this.cmbState.SelectedValue);
            string searchCondition = this.txtSearchCondition.Text.Trim();
            this.OrderListPresenter.Search(shopId, state, searchCondition);
        }


        /// <summary>
        /// DataGridView样式，排序实现使用列头排序
        /// </summary>
        private void dgvOrderList_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            DataGridView dgv = sender as DataGridView;
            // Any other programmatic column leaves currentSortIcon at None. CustomSort then
            // matches neither header, so nothing is sorted and no arrow changes.
            if (dgv.Columns[e.ColumnIndex].SortMode == DataGridViewColumnSortMode.Programmatic)
            {
                //当前点击的列的列头名
                string currentHeaderText = dgv.Columns[e.ColumnIndex].HeaderText;
                System.Windows.Forms.SortOrder currentSortIcon = System.Windows.Forms.SortOrder.None;
                // The visible price columns keep no sort state of their own. The arrow direction
                // is read from the hidden colSortByTeamPrice or colSortBySinglePrice column, which
                // is also the column the grid actually sorts by.
                if (currentHeaderText == "商品团购价")
                {
                    currentSortIcon = dgv.Columns["colSortByTeamPrice"].HeaderCell.SortGlyphDirection;
                }
                else if (currentHeaderText == "商品单买价")
                {
                    currentSortIcon = dgv.Columns["colSortBySinglePrice"].HeaderCell.SortGlyphDirection;
                }
                //当前显示的排序小图标方向               

                switch (currentSortIcon)
                {
                    //初始状态。转换为降序
                    case System.Windows.Forms.SortOrder.None:
                    // None and Ascending both go to descending, so the first click on a price
                    // header always sorts high to low.
                    case System.Windows.Forms.SortOrder.Ascending:

                        CustomSort(currentHeaderText, "desc");

                        if (currentHeaderText == "商品团购价")
                        {
                            // The arrow is set on both the clicked column and its hidden sort
                            // column. The hidden one is what the next click reads to decide the
                            // direction.
                            dgv.Columns[e.ColumnIndex].HeaderCell.SortGlyphDirection = System.Windows.Forms.SortOrder.Descending;
                            dgv.Columns["colSortByTeamPrice"].HeaderCell.SortGlyphDirection = System.Windows.Forms.SortOrder.Descending;
                        }
                        else if (currentHeaderText == "商品单买价")
                        {
                            dgv.Columns[e.ColumnIndex].HeaderCell.SortGlyphDirection = System.Windows.Forms.SortOrder.Descending;
                            dgv.Columns["colSortBySinglePrice"].HeaderCell.SortGlyphDirection = System.Windows.Forms.SortOrder.Descending;
                        }
                        break;

                    //转换为升序
                    case System.Windows.Forms.SortOrder.Descending:

                        CustomSort(currentHeaderText, "asc");

                        if (currentHeaderText == "商品团购价")
                        {
                            dgv.Columns[e.ColumnIndex].HeaderCell.SortGlyphDirection = System.Windows.Forms.SortOrder.Ascending;
                            dgv.Columns["colSortByTeamPrice"].HeaderCell.SortGlyphDirection = System.Windows.Forms.SortOrder.Ascending;
                        }
                        else if (currentHeaderText == "商品单买价")
                        {
                            dgv.Columns[e.ColumnIndex].HeaderCell.SortGlyphDirection = System.Windows.Forms.SortOrder.Ascending;
                            dgv.Columns["colSortBySinglePrice"].HeaderCell.SortGlyphDirection = System.Windows.Forms.SortOrder.Ascending;
                        }
                        break;
                }
            }
        }
        /// <summary>
        /// Despite the parameter name, it receives the header text, which must exactly match
        /// "商品团购价" or "商品单买价". Any other text, or any sortMode other than "desc", follows the else
        /// path and sorts ascending, if at all.
        /// </summary>
        private void CustomSort(string columnBindingName, string sortMode)
        {
            //降序方式
            if (sortMode == "desc")
            {
                if (columnBindingName == "商品团购价")
                {
                    this.dgvOrderList.Sort(this.dgvOrderList.Columns["colSortByTeamPrice"], ListSortDirection.Descending);
                }
                else if (columnBindingName == "商品单买价")
                {
                    this.dgvOrderList.Sort(this.dgvOrderList.Columns["colSortBySinglePrice"], ListSortDirection.Descending);
                }
            }
            else
            {
                if (columnBindingName == "商品团购价")
                {
                    this.dgvOrderList.Sort(this.dgvOrderList.Columns["colSortByTeamPrice"], ListSortDirection.Ascending);
                }
                else if (columnBindingName == "商品单买价")
                {
                    this.dgvOrderList.Sort(this.dgvOrderList.Columns["colSortBySinglePrice"], ListSortDirection.Ascending);
                }
            }
        }

        private void tsBatchEditSkuNums_Click(object sender, EventArgs e)
        {
            List<int> itemIds = new List<int>();
            foreach (DataGridViewRow row in this.dgvOrderList.SelectedRows)
            {
                itemIds.Add(DataConvert.ToInt(row.Cells["colProductId"].Value));
            }
            if ((itemIds == null) || (itemIds.Count == 0))
            {
                XtraMessageBox.Show("请先勾选需要修改的商品");
            }
            else
            {
                // Follows the same select, edit, reload and reselect sequence as the other batch
                // edits.
                this.OrderListPresenter.BatchEditSkuNums(itemIds);
                XtraMessageBox.Show("批量商品类型成功！");
                foreach (int itemId in itemIds)
                {
                    this.LoadDgvView(itemId);
                }
                this.dgvOrderList_SelectionChanged(null, null);
            }

        }
        /// <summary>
        /// Collects the distinct shop ids of the selected rows that carry an Sp_pddItem tag. For
        /// each shop with Istmall == 1 it asks to re-authorize. Returns false at the first declined
        /// or failed shop, and true when no shop needs it or every shop was switched.
        /// </summary>
        private bool checkIsAuthcode()
        {
            List<int> shopids = new List<int>();
            foreach (DataGridViewRow row in this.dgvOrderList.SelectedRows)
            {
                Sp_pddItem _item = row.Tag as Sp_pddItem;
                if (_item != null)
                {
                    if (!shopids.Contains(_item.ShopId))
                        shopids.Add(_item.ShopId);
                }
            }
            foreach (int shopId in shopids)
            {
                Sys_shop _shop = ToolServer.ShopData.GetShopById(shopId);
                if (_shop != null && _shop.Istmall == 1)
                {
                    if (XtraMessageBox.Show("若使用当前功能,店铺" + _shop.Name + "需切换重新授权，现在重新授权？", "提示", MessageBoxButtons.YesNo)
                   == DialogResult.Yes)
                    {
                        // Re-authorization clears the shop's value with an empty string. The shop
                        // is then reloaded, and it counts as switched only if Istmall is no longer
                        // 1.
                        ToolServer.ShopData.EditShop(_shop.Id, "");
                        _shop = ToolServer.ShopData.GetShopById(shopId);
                        if (_shop.Istmall != 1)
                            continue;
                        else
                        {
                            XtraMessageBox.Show("重新授权失败");
                            return false;
                        }
                    }
                    else
                    {
                        return false;
                    }
                }
            }
            return true;
        }

        private void txExportUrl_Click(object sender, EventArgs e)
        {
            // Rows without an Sp_pddItem tag are left out. The export dialog still opens when the
            // list is empty.
            IList<Sp_pddItem> items = new List<Sp_pddItem>();
            foreach (DataGridViewRow row in this.dgvOrderList.SelectedRows)
            {
                Sp_pddItem _item = row.Tag as Sp_pddItem;
                if (_item != null)
                {
                    items.Add(_item);
                }
            }
            ExportView view = new ExportView();
            view.ItemList = items;
            view.ShowDialog();

        }

        private void tsbCatchJD_Click(object sender, EventArgs e)
        {
            // The path is built by plain concatenation, so CurrentDomainDirectory must already end
            // with a directory separator.
            if (!System.IO.Directory.Exists(AppConfig.CurrentDomainDirectory + "downloadPic"))
                System.IO.Directory.CreateDirectory(AppConfig.CurrentDomainDirectory + "downloadPic");
            // A missing, zero or negative setting falls back to 3 (gigabytes, per the comparison
            // below).
            int maxDownloadPicLength = DataConvert.ToInt(ToolServer.ConfigData.GetUserConfig("PddCheck", "txbImgLenght", "txbImgLenght", ""));
            if (maxDownloadPicLength <= 0)
                maxDownloadPicLength = 3;
            // When the "not check image" option is true, the cache scan and the cleanup prompt are
            // skipped entirely.
            bool isNotCheckPic = DataConvert.ToBoolean(ToolServer.ConfigData.GetUserConfig("PddCheck", "ckbNotCheckImg", "ckbNotCheckImg", ""));
            if (!isNotCheckPic)
            {
                long picLength = DataConvert.ToLong(ExcuteUseProgessBar.Excute("检测图片缓存容量", new ExcuteDelegate(this.CheckPicLenght), new object[0]));
                // The cache size is treated as bytes and divided down to whole megabytes with
                // integer division before the double conversion. The limit is multiplied by 1024,
                // so the configured value is in gigabytes: the default of 3 gives a threshold of
                // 3072 MB.
                double picMLength = picLength / 1024 / 1024;
                if (picMLength > (maxDownloadPicLength * 1024))
                {
                    DialogResult dialogResult = XtraMessageBox.Show("当前缓存已经达到" + (picMLength) + "M,建议清理缓存图片。是否现在清理缓存图片", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk);
                    if (dialogResult == DialogResult.Yes)
                        delPic();
                }
            }
            // The platform name is passed both to the constructor and to sysName. The dialog
            // returns the URLs to capture and the shared properties for them.
            BatchSnatchView view = new BatchSnatchView(OrderListPresenter, "JD");
            view.sysName = "JD";
            if (view.ShowDialog() == DialogResult.OK)
            {
                string catchUrls = view.CatchUrls;
                PDDCommonProperty common = view.CommonProperty;
                int num = this.OrderListPresenter.CatchJDUrls(catchUrls, common);
                if (num > 0)
                {
                    XtraMessageBox.Show("抓取地址中有" + num + "条不符合规范或抓取失败，已经自动过滤");
                }
            }
            // Same refresh as after the other copy dialogs. It runs whether or not anything was
            // captured.
            this.cmbState.SelectedValue = "0";
            int shopId = DataConvert.ToInt(this.cmbshop.SelectedValue);
            int state = DataConvert.ToInt(this.cmbState.SelectedValue);
            string searchCondition = this.txtSearchCondition.Text.Trim();
            this.OrderListPresenter.Search(shopId, state, searchCondition);
        }

        private void IsauthcodeRight(int shopid)
        {

            // The response of the request is not read here. Only the call to the shop's API is
            // made.
            pddGoodsCountryGetRequest request = new pddGoodsCountryGetRequest();
            ToolServer.Pdd.Item.pddGoodsCountryGet(request, shopid);
        }
        private void tsdUploadBtn_Click(object sender, EventArgs e)
        {
            // Both branches enable upload and disable commit and re-upload. The IsWin10 setting
            // only decides whether the add-empty-item button is enabled.
            bool IsWin10 = DataConvert.ToBoolean(ToolServer.ConfigData.GetUserConfig("PDDZHULI", "PDDZHULIVerNum", "IsWin10", ""));
            if (IsWin10)
            {
                this.tsUpload.Enabled = true;
                this.tsCommit.Enabled = false;
                this.TsRenewUpload.Enabled = false;
                this.tsAddEmptyItem.Enabled = true;
                return;
            }
            this.tsUpload.Enabled = true;
            this.tsCommit.Enabled = false;
            this.TsRenewUpload.Enabled = false;
            this.tsAddEmptyItem.Enabled = false;
        }

        private void tsIsFolt_Click(object sender, EventArgs e)
        {
            List<int> itemIds = new List<int>();
            foreach (DataGridViewRow row in this.dgvOrderList.SelectedRows)
            {
                itemIds.Add(DataConvert.ToInt(row.Cells["colProductId"].Value));
            }
            if ((itemIds == null) || (itemIds.Count == 0))
            {
                XtraMessageBox.Show("请先勾选需要修改的商品");
            }
            else
            {
                // The same presenter call with true sets the flag and with false clears it. The
                // unset handler below mirrors this one.
                this.OrderListPresenter.BatchEditIsFolt(itemIds, true);
                XtraMessageBox.Show("批量修改成功！");
                foreach (int itemId in itemIds)
                {
                    this.LoadDgvView(itemId);
                }
                this.dgvOrderList_SelectionChanged(null, null);
            }

        }

        private void tsNotIsFolt_Click(object sender, EventArgs e)
        {
            List<int> itemIds = new List<int>();
            foreach (DataGridViewRow row in this.dgvOrderList.SelectedRows)
            {
                itemIds.Add(DataConvert.ToInt(row.Cells["colProductId"].Value));
            }
            if ((itemIds == null) || (itemIds.Count == 0))
            {
                XtraMessageBox.Show("请先勾选需要修改的商品");
            }
            else
            {

                this.OrderListPresenter.BatchEditIsFolt(itemIds, false);
                XtraMessageBox.Show("批量修改成功！");
                foreach (int itemId in itemIds)
                {
                    this.LoadDgvView(itemId);
                }
                this.dgvOrderList_SelectionChanged(null, null);
            }

        }

        private void tsIsRefundable_Click(object sender, EventArgs e)
        {
            List<int> itemIds = new List<int>();
            foreach (DataGridViewRow row in this.dgvOrderList.SelectedRows)
            {
                itemIds.Add(DataConvert.ToInt(row.Cells["colProductId"].Value));
            }
            if ((itemIds == null) || (itemIds.Count == 0))
            {
                XtraMessageBox.Show("请先勾选需要修改的商品");
            }
            else
            {

                // true marks the items refundable, and the handler below passes false to clear the
                // flag.
                this.OrderListPresenter.BatchEditIsRefundable(itemIds, true);
                XtraMessageBox.Show("批量修改成功！");
                foreach (int itemId in itemIds)
                {
                    this.LoadDgvView(itemId);
                }
                this.dgvOrderList_SelectionChanged(null, null);
            }

        }

        private void tsIsNotRefundable_Click(object sender, EventArgs e)
        {
            List<int> itemIds = new List<int>();
            foreach (DataGridViewRow row in this.dgvOrderList.SelectedRows)
            {
                itemIds.Add(DataConvert.ToInt(row.Cells["colProductId"].Value));
            }
            if ((itemIds == null) || (itemIds.Count == 0))
            {
                XtraMessageBox.Show("请先勾选需要修改的商品");
            }
            else
            {

                this.OrderListPresenter.BatchEditIsRefundable(itemIds, false);
                XtraMessageBox.Show("批量修改成功！");
                foreach (int itemId in itemIds)
                {
                    this.LoadDgvView(itemId);
                }
                this.dgvOrderList_SelectionChanged(null, null);
            }

        }

        private void tsSetContrabandWrods_Click(object sender, EventArgs e)
        {
            ContrabandWordsView view = new ContrabandWordsView();
            view.ShowDialog();
        }

        private void tsUploadSetBtn_Click(object sender, EventArgs e)
        {
            UploadSetView view = new UploadSetView();
            view.ShowDialog();
        }

        private void tsSetContrabandWrodsBtn_Click(object sender, EventArgs e)
        {
            ContrabandWordsView view = new ContrabandWordsView();
            view.ShowDialog();
        }

        private void tsCopyTBShop_Click(object sender, EventArgs e)
        {
            CopyTBShopView view = new CopyTBShopView();
            view._presenter = this.OrderListPresenter;
            view.InitShop();
            if (view.ShowDialog() == DialogResult.OK)
            {
                // The dialog supplies one common property set per item key. The presenter returns
                // how many keys were dropped.
                Dictionary<string, PDDCommonProperty> dicItemKeyAndCommon = view.DicItemonlinekeyAndCommon;
                int num = this.OrderListPresenter.CopyTBShop(dicItemKeyAndCommon);
                if (num > 0)
                {
                    XtraMessageBox.Show("抓取地址中有" + num + "条不符合规范或抓取失败，已经自动过滤");
                }
            }
            // Refresh runs regardless of the dialog result, and the state filter is reset to "0"
            // first.
            this.cmbState.SelectedValue = "0";
            int shopId = DataConvert.ToInt(this.cmbshop.SelectedValue);
            int state = DataConvert.ToInt(this.cmbState.SelectedValue);
            string searchCondition = this.txtSearchCondition.Text.Trim();
            this.OrderListPresenter.Search(shopId, state, searchCondition);
        }

        private void tsCopyVDianShop_Click(object sender, EventArgs e)
        {
            CopyVDianShopView view = new CopyVDianShopView();
            view._presenter = this.OrderListPresenter;
            view.InitShop();
            if (view.ShowDialog() == DialogResult.OK)
            {
                Dictionary<string, PDDCommonProperty> dicItemKeyAndCommon = view.DicItemonlinekeyAndCommon;
                int num = this.OrderListPresenter.CopyVDianShop(dicItemKeyAndCommon);
                if (num > 0)
                {
                    XtraMessageBox.Show("抓取地址中有" + num + "条不符合规范或抓取失败，已经自动过滤");
                }
            }
            // Refresh runs regardless of the dialog result, and the state filter is reset to "0"
            // first.
            this.cmbState.SelectedValue = "0";
            int shopId = DataConvert.ToInt(this.cmbshop.SelectedValue);
            int state = DataConvert.ToInt(this.cmbState.SelectedValue);
            string searchCondition = this.txtSearchCondition.Text.Trim();
            this.OrderListPresenter.Search(shopId, state, searchCondition);
        }

        private void tsBatchEditProperty_Click(object sender, EventArgs e)
        {
            List<int> proIdList = new List<int>();
            Dictionary<int, BatchEditPropertyEntity> dicBatchEditPropertyEntity = new Dictionary<int, BatchEditPropertyEntity>();
            foreach (DataGridViewRow row in this.dgvOrderList.SelectedRows)
            {
                // proIdList takes every selected row, but only rows tagged with an Sp_pddItem
                // reach the dictionary. The presenter can therefore get an empty dictionary while
                // rows are still refreshed.
                proIdList.Add(DataConvert.ToInt(row.Cells["colProductId"].Value));
                Sp_pddItem item = row.Tag as Sp_pddItem;
                if (item != null)
                {
                    // Selected rows are grouped by category id, so the presenter receives one
                    // entry per category. Each entry lists the distinct item ids and shop ids
                    // under that category.
                    int catId = DataConvert.ToInt(item.Cat_id);
                    BatchEditPropertyEntity batchEditPropertyEntity = null;
                    if (dicBatchEditPropertyEntity.ContainsKey(catId))
                    {
                        batchEditPropertyEntity = dicBatchEditPropertyEntity[catId];
                    }
                    else
                    {
                        batchEditPropertyEntity = new BatchEditPropertyEntity();
                        batchEditPropertyEntity.itemIdList = new List<int>();
                        batchEditPropertyEntity.shopIdList = new List<int>();
                        batchEditPropertyEntity.CatID = DataConvert.ToInt(item.Cat_id);
                        // Example: categories "A", "B" and "C" give the name "A>>B>>C".
                        batchEditPropertyEntity.CatName = item.Category_name + ">>" + item.Category_name2 + ">>" + item.Category_name3;
                        dicBatchEditPropertyEntity.Add(catId, batchEditPropertyEntity);
                    }
                    if (!batchEditPropertyEntity.itemIdList.Contains(item.Id))
                    {
                        batchEditPropertyEntity.itemIdList.Add(item.Id);
                    }
                    if (!batchEditPropertyEntity.shopIdList.Contains(item.ShopId))
                    {
                        batchEditPropertyEntity.shopIdList.Add(item.ShopId);
                    }

                }

            }
            if ((proIdList == null) || (proIdList.Count == 0))
            {
                XtraMessageBox.Show("请先勾选需要修改的商品");
            }
            else
            {


                // No success message follows here, unlike the other batch edits.
                this.OrderListPresenter.BatchEditProperty(dicBatchEditPropertyEntity);
                foreach (int proId in proIdList)
                {
                    this.LoadDgvView(proId);
                }
                this.dgvOrderList_SelectionChanged(null, null);
            }
        }

        private void tsEditPriceBySkuHigh_Click(object sender, EventArgs e)
        {
            List<int> itemIds = new List<int>();
            foreach (DataGridViewRow row in this.dgvOrderList.SelectedRows)
            {
                itemIds.Add(DataConvert.ToInt(row.Cells["colProductId"].Value));
            }
            if ((itemIds == null) || (itemIds.Count == 0))
            {
                XtraMessageBox.Show("请先勾选需要修改的商品");
            }
            else
            {
                this.OrderListPresenter.BatchEditPriceBySku(itemIds, true);
                XtraMessageBox.Show("批量修改成功！");
                foreach (int itemId in itemIds)
                {
                    this.LoadDgvView(itemId);
                }
                this.dgvOrderList_SelectionChanged(null, null);
            }
        }

        private void tsEditPriceBySkuLow_Click(object sender, EventArgs e)
        {
            List<int> itemIds = new List<int>();
            foreach (DataGridViewRow row in this.dgvOrderList.SelectedRows)
            {
                itemIds.Add(DataConvert.ToInt(row.Cells["colProductId"].Value));
            }
            if ((itemIds == null) || (itemIds.Count == 0))
            {
                XtraMessageBox.Show("请先勾选需要修改的商品");
            }
            else
            {
                // false selects the low-side SKU pricing, and true selects the high-side pricing
                // in the handler above.
                this.OrderListPresenter.BatchEditPriceBySku(itemIds, false);
                XtraMessageBox.Show("批量修改成功！");
                foreach (int itemId in itemIds)
                {
                    this.LoadDgvView(itemId);
                }
                this.dgvOrderList_SelectionChanged(null, null);
            }

        }

        private void tsIsQuanguolianbao_Click(object sender, EventArgs e)
        {
            List<int> itemIds = new List<int>();
            foreach (DataGridViewRow row in this.dgvOrderList.SelectedRows)
            {
                itemIds.Add(DataConvert.ToInt(row.Cells["colProductId"].Value));
            }
            if ((itemIds == null) || (itemIds.Count == 0))
            {
                XtraMessageBox.Show("请先勾选需要修改的商品");
            }
            else
            {

                // true sets the flag, and the next handler passes false to clear it.
                this.OrderListPresenter.BatchEditIsQuanguolianbao(itemIds, true);
                XtraMessageBox.Show("批量修改成功！");
                foreach (int itemId in itemIds)
                {
                    this.LoadDgvView(itemId);
                }
                this.dgvOrderList_SelectionChanged(null, null);
            }

        }

        private void tsNotIsQuanguolianbao_Click(object sender, EventArgs e)
        {
            List<int> itemIds = new List<int>();
            foreach (DataGridViewRow row in this.dgvOrderList.SelectedRows)
            {
                itemIds.Add(DataConvert.ToInt(row.Cells["colProductId"].Value));
            }
            if ((itemIds == null) || (itemIds.Count == 0))
            {
                XtraMessageBox.Show("请先勾选需要修改的商品");
            }
            else
            {

                this.OrderListPresenter.BatchEditIsQuanguolianbao(itemIds, false);
                XtraMessageBox.Show("批量修改成功！");
                foreach (int itemId in itemIds)
                {
                    this.LoadDgvView(itemId);
                }
                this.dgvOrderList_SelectionChanged(null, null);
            }

        }

        private void tsUpdateSendTime24H_Click(object sender, EventArgs e)
        {
            List<int> itemIds = new List<int>();
            foreach (DataGridViewRow row in this.dgvOrderList.SelectedRows)
            {
                itemIds.Add(DataConvert.ToInt(row.Cells["colProductId"].Value));
            }
            if ((itemIds == null) || (itemIds.Count == 0))
            {
                XtraMessageBox.Show("请先勾选需要修改的商品");
            }
            else
            {
                // The send time is passed in seconds: 86400 = 24 × 3600.
                this.OrderListPresenter.BatchEditSendTime(itemIds, "86400");
                XtraMessageBox.Show("批量修改成功！");
                foreach (int itemId in itemIds)
                {
                    this.LoadDgvView(itemId);
                }
                this.dgvOrderList_SelectionChanged(null, null);
            }
        }

        private void tsUpdateSendTime48H_Click(object sender, EventArgs e)
        {
            List<int> itemIds = new List<int>();
            foreach (DataGridViewRow row in this.dgvOrderList.SelectedRows)
            {
                itemIds.Add(DataConvert.ToInt(row.Cells["colProductId"].Value));
            }
            if ((itemIds == null) || (itemIds.Count == 0))
            {
                XtraMessageBox.Show("请先勾选需要修改的商品");
            }
            else
            {

                // 172800 = 48 × 3600 seconds.
                this.OrderListPresenter.BatchEditSendTime(itemIds, "172800");
                XtraMessageBox.Show("批量修改成功！");
                foreach (int itemId in itemIds)
                {
                    this.LoadDgvView(itemId);
                }
                this.dgvOrderList_SelectionChanged(null, null);
            }
        }

        private void tsBatchSetProperty_Click(object sender, EventArgs e)
        {
            List<int> itemIds = new List<int>();
            foreach (DataGridViewRow row in this.dgvOrderList.SelectedRows)
            {
                itemIds.Add(DataConvert.ToInt(row.Cells["colProductId"].Value));
            }
            if ((itemIds == null) || (itemIds.Count == 0))
            {
                XtraMessageBox.Show("请先勾选需要修改的商品");
            }
            else
            {
                SetPropertyTipView view = new SetPropertyTipView();
                // Only a Yes result proceeds. OK, No or closing the dialog abort before any item
                // is changed.
                if (view.ShowDialog() != DialogResult.Yes)
                    return;
                this.OrderListPresenter.BatchSetProperty(itemIds);
                XtraMessageBox.Show("一键补全完成");
                foreach (int itemId in itemIds)
                {
                    this.LoadDgvView(itemId);
                }
                this.dgvOrderList_SelectionChanged(null, null);
            }
        }
    }
}
