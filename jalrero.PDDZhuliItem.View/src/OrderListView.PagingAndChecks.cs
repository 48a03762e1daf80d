using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Renrafen.CommonUtil;
using DevExpress.XtraEditors;
using Renrafen.ToolBox.Tool;
using Renrafen.ToolBox.Common;
using jalrero.PDDZhuliItem.DbEntity;
using jalrero.PDDZhuliItem.IPresenter;
using jalrero.PDDZhuliItem.Common;
using TELBEVEL.Response;
using System.Drawing;
using Renrafen.ToolBox.DbEntity;
namespace jalrero.PDDZhuliItem.View
{
    public partial class OrderListView : UserControl
    {
        private void LoadDgvView(int itemId)
        {
            Sp_pddItem item = OrderListPresenter.GetSpItem(itemId);
            if (item != null)
            {
                for (int i = 0; i < dgvOrderList.Rows.Count; i++)
                {
                    if (itemId == DataConvert.ToInt(dgvOrderList.Rows[i].Cells["colProductId"].Value))
                    {
                        dgvOrderList.Rows[i].Cells["colProductName"].Value = item.Goods_name; //商品名称
                        dgvOrderList.Rows[i].Cells["colProductMarketPrice"].Value = item.Market_price; //商品市场价
                        Sys_shop shop = ToolServer.ShopData.GetShopById(item.ShopId);
                        if (shop != null)
                        {
                            dgvOrderList.Rows[i].Cells["colShop"].Value = shop.Name;//上传店铺
                        }
                        else
                        {
                            dgvOrderList.Rows[i].Cells["colShop"].Value = "";//上传店铺
                        }
                        Decimal minSinglePrice = DataConvert.ToDecimal(item.minSinglePrice);
                        Decimal maxSinglePrice = DataConvert.ToDecimal(item.maxSinglePrice);
                        Decimal minTeamPrice = DataConvert.ToDecimal(item.minTeamPrice);
                        Decimal maxTeamPrice = DataConvert.ToDecimal(item.maxTeamPrice);
                        if (minSinglePrice != maxSinglePrice)
                        {
                            dgvOrderList.Rows[i].Cells["colProductPrice"].Value = minSinglePrice + "-" + maxSinglePrice; //商品单买价
                        }
                        else
                        {
                            dgvOrderList.Rows[i].Cells["colProductPrice"].Value = DataConvert.ToString(minSinglePrice); //商品单买价
                        }
                        if (minTeamPrice != maxTeamPrice)
                        {
                            dgvOrderList.Rows[i].Cells["colProductTeamPrice"].Value = minTeamPrice + "-" + maxTeamPrice; //商品拼团价
                        }
                        else
                        {
                            dgvOrderList.Rows[i].Cells["colProductTeamPrice"].Value = DataConvert.ToString(minTeamPrice); //商品拼团价
                        }
                        dgvOrderList.Rows[i].Cells["colErrMsg"].Value = item.ErrorMsg;//错误信息
                        if (item.ErrorMsg != "请在“发布新商品”中查看" && !string.IsNullOrEmpty(item.ErrorMsg))
                        {
                            dgvOrderList.Rows[i].Cells["colErrMsg"].Style.ForeColor = Color.Red;
                        }
                        if (item.Upload_state == 0)
                        {
                            dgvOrderList.Rows[i].Cells["colUploadState"].Value = "未上传";//上架状态
                        }
                        else
                        {
                            dgvOrderList.Rows[i].Cells["colUploadState"].Value = "已上传";//上架状态
                        }
                        dgvOrderList.Rows[i].Cells["colProductCategory"].Value = item.Category_name + ">>" + item.Category_name2 + ">>" + item.Category_name3;//商品类目
                        if (item.Goods_type == "1")
                        {
                            dgvOrderList.Rows[i].Cells["colProductType"].Value = "普通商品";
                        }
                        else if (item.Goods_type == "2")
                        {
                            dgvOrderList.Rows[i].Cells["colProductType"].Value = "进口商品";
                        }
                        else if (item.Goods_type == "3")
                        {
                            dgvOrderList.Rows[i].Cells["colProductType"].Value = "直供（保税）商品";
                        }
                        else if (item.Goods_type == "4")
                        {
                            dgvOrderList.Rows[i].Cells["colProductType"].Value = "直邮商品";
                        }
                        if (item.Is_pre_sale == "1")
                        {
                            dgvOrderList.Rows[i].Cells["colIsSale"].Value = "是";
                        }
                        else
                        {
                            dgvOrderList.Rows[i].Cells["colIsSale"].Value = "否";
                        }
                        dgvOrderList.Rows[i].Cells["colSendTime"].Value = "";
                        if (item.Is_refundable == "1")
                        {
                            dgvOrderList.Rows[i].Cells["colIsAllowReturn"].Value = "是";
                        }
                        else
                        {
                            dgvOrderList.Rows[i].Cells["colIsAllowReturn"].Value = "否";
                        }
                        if (item.Shipment_limit_second == "86400")
                        {
                            dgvOrderList.Rows[i].Cells["colSendTime"].Value = "24小时";
                        }
                        else
                        {
                            dgvOrderList.Rows[i].Cells["colSendTime"].Value = "48小时";
                        }
                        dgvOrderList.Rows[i].Tag = item;
                        break;
                    }
                }
                _dicSpPddItem[_currPage] = GetCurrtList(item);
            }
        }
        private bool isUpdated()
        {
            string updateDll = AppConfig.CurrentDomainDirectory + @"Tool//DDGJCommon//DDGJ.Common.dll";
            return System.IO.File.Exists(updateDll);
        }

        /// <summary>
        /// 检查是否已经购买服务，以及那些账号过期
        /// </summary>
        /// <param name="shopIdAndCountDic"></param>
        /// <param name="isSSFX"></param>
        /// <returns></returns>
        private string CheckBuy(Dictionary<int, int> shopIdAndCountDic, out bool isSSFX)
        {
            string errMsg = "";
            isSSFX = false;
            foreach (int shopId in shopIdAndCountDic.Keys)
            {
                Sys_shop pddShopEntity = ToolServer.ShopData.GetShopById(shopId);
                if (pddShopEntity != null)
                {
                    if (pddShopEntity.Remark == "SSFX")
                    {
                        isSSFX = true;
                    }
                    else
                    {
                        isSSFX = false;
                    }
                    bool isHaveBuy = false;
                    //查询服务订购记录
                    TELBEVEL.Request.vas.PddVasOrderSearchRequest req = new TELBEVEL.Request.vas.PddVasOrderSearchRequest();
                    if (DataConvert.ToLong(pddShopEntity.UserId) != 0)
                    {
                        req.MallId = DataConvert.ToString(pddShopEntity.UserId);
                        req.Page = 1;
                        req.PageSize = 20;
                        req.OrderStatus = "1";
                        TELBEVEL.Response.vas.PddVasOrderSearchResponse resp = ToolServer.Pdd.Item.PddVasOrderSearch(req, pddShopEntity.Id);
                        if (resp != null && resp.Response != null && resp.Response.Orders != null && resp.Response.Orders.Count > 0)
                        {
                            Dictionary<DateTime, PDDOrderEntity> dic = new Dictionary<DateTime, PDDOrderEntity>();
                            IList<DateTime> lstStartTime = new List<DateTime>();
                            #region 获取有效并去重并重新排序的            								
                            foreach (TELBEVEL.Response.vas.VasOrders lstEntity in resp.Response.Orders)
                            {
                                if (lstEntity.PayStatus == 1)
                                {
                                    PDDOrderEntity roEntity = new PDDOrderEntity();
                                    roEntity.StartTime = StampToDateTime(lstEntity.Pay_time);
                                    roEntity.TimeLength = DataConvert.ToInt(lstEntity.TimeLength);
                                    dic[roEntity.StartTime] = roEntity;
                                    lstStartTime.Add(roEntity.StartTime);
                                }
                            }
                            lstStartTime = orderByStartTime(lstStartTime);
                            DateTime maxStartTime = DateTime.MinValue;
                            //先将所有的有效时间给算出来
                            for (int i = 0; i < lstStartTime.Count; i++)
                            {
                                if (dic[lstStartTime[i]].StartTime > maxStartTime)
                                {
                                    maxStartTime = dic[lstStartTime[i]].StartTime.AddSeconds(dic[lstStartTime[i]].TimeLength);
                                }
                                else
                                {
                                    maxStartTime = maxStartTime.AddSeconds(dic[lstStartTime[i]].TimeLength);
                                }
                            }

                            foreach (TELBEVEL.Response.vas.VasOrders lstEntity in resp.Response.Orders)
                            {
                                if (lstEntity.PayStatus == 1)
                                {
                                    //判断是否免费
                                    string freeSkuId = ToolServer.ConfigData.GetSysConfig("AppConfig", "PDD", "FreeSkuId", "");
                                    if (string.IsNullOrEmpty(freeSkuId))
                                    {
                                        freeSkuId = "917,2279";
                                    }
                                    System.Collections.Generic.IList<string> freeIdList = new System.Collections.Generic.List<string>();
                                    foreach (var item in freeSkuId.Split(','))
                                    {
                                        freeIdList.Add(item);
                                    }
                                    if (!freeIdList.Contains(lstEntity.SkuId))
                                    {
                                        int lstTimeLengthNum = DataConvert.ToInt(lstEntity.TimeLength);
                                        int intvalue = lstTimeLengthNum / 86400;
                                        DateTime lstPayTime = StampToDateTime(lstEntity.Pay_time);
                                        lstPayTime.AddDays(intvalue);
                                        if (maxStartTime > DateTime.Now)    //在最终时间大于现在时间则是可以使用
                                        {
                                            isHaveBuy = true;
                                            break;
                                        }
                                    }
                                }
                            }
                            #endregion
                        }
                        else if (resp != null && resp.errorResponse != null)
                        {
                            return "";
                        }
                        else if (resp != null && resp.Response != null && resp.Response.Orders != null && resp.Response.Orders.Count == 0)
                        {
                            return "";
                        }
                        if (!isHaveBuy)
                        {
                            //去试用平台判断
                            int userTry = DataConvert.ToInt(ToolServer.ConfigData.GetUserConfig(DataConvert.ToString(pddShopEntity.UserId), "isProbation", "uploadCount", ""));
                            if (shopIdAndCountDic[shopId] > (5 - userTry))
                            {
                                if (string.IsNullOrEmpty(errMsg))
                                {
                                    errMsg = errMsg + "店铺" + pddShopEntity.Name + "上传的商品数量" + shopIdAndCountDic[shopId] + "条大于试用版剩余数量" + (5 - userTry) + "条。";
                                }
                                else
                                {
                                    errMsg = Environment.NewLine + "店铺" + pddShopEntity.Name + "上传的商品数量" + shopIdAndCountDic[shopId] + "条大于试用版剩余数量" + (5 - userTry) + "条。";
                                }
                            }
                        }
                    }
                    if (!string.IsNullOrEmpty(errMsg))
                    {
                        return errMsg;
                    }
                }
            }
            return errMsg;
        }

        /// <summary>
        /// 重新排序            
        /// </summary>
        /// <param name="dateTimeList"></param>
        /// <returns></returns>
        public IList<DateTime> orderByStartTime(IList<DateTime> dateTimeList)
        {
            for (int i = 0; i < dateTimeList.Count; i++)
            {
                for (int j = 0; j < i; j++)
                {
                    if (dateTimeList[i] < dateTimeList[j])
                    {
                        DateTime temp = dateTimeList[i];
                        dateTimeList[i] = dateTimeList[j];
                        dateTimeList[j] = temp;
                    }
                }
            }
            return dateTimeList;
        }

        private Sys_shop CheckIsBlackList(Dictionary<int, int> shopIdAndCountDic)
        {
            foreach (int shopId in shopIdAndCountDic.Keys)
            {
                Sys_shop pddShopEntity = ToolServer.ShopData.GetShopById(shopId);
                if (pddShopEntity == null)
                {
                    continue;
                }
                string url = AppConfig.GetConfig("AppSetting", "Url", "BlackList") + "BlackList/CheckBlack?pddAccount=" + pddShopEntity.Username + "&sszgpassword=" + PDDZhuliUtil.GetSszgpassword();
                string result = PostDataFunc.doGet(url);
                if (DataConvert.ToBoolean(result))
                {
                    return pddShopEntity;
                }
            }
            return null;
        }
        /// <summary>  
        /// 时间戳转为C#格式时间  
        /// </summary>  
        /// <param name="time">当前时间戳</param>     
        /// <returns></returns>  
        private DateTime StampToDateTime(string time)
        {
            time = time.Substring(0, 10);
            double totalT = Convert.ToInt64(time);
            DateTime dateTime = new DateTime(1970, 1, 1, 0, 0, 0, 0);
            dateTime = dateTime.AddSeconds(totalT).ToLocalTime();
            return dateTime;
        }

        private void btnPrev_Click(object sender, EventArgs e)
        {
            if (_currPage <= 1)
            {
                //提示已经是第一页了  
                if (_countPage <= 1)
                {
                    btnPrev.Enabled = false;
                    btnNext.Enabled = false;
                }
                else
                {
                    btnPrev.Enabled = false;
                    btnNext.Enabled = true;
                }
                _currPage = 1;
            }
            else
            {
                _currPage--;
                if (_countPage <= 1)
                {
                    btnPrev.Enabled = false;
                    btnNext.Enabled = false;
                }
                else
                {
                    btnPrev.Enabled = true;
                    if (_currPage < _countPage)
                    {
                        btnNext.Enabled = true;
                    }
                }
            }
            #region View更改2014-12-12
            LoadOrderListGridColumns(_dicSpPddItem[_currPage]);
            _pageNum = _dicSpPddItem[_currPage].Count;
            txtPage.Text = string.Empty;
            lblPageMessage.Text = "共" + _countPage + "页" + _totalCount + "条商品信息,每页显示" + _pageSize + "条,当前第" + _currPage + "页" + _pageNum + "条。";
            #endregion
        }

        private void btnNext_Click(object sender, EventArgs e)
        {
            if (_currPage >= _countPage)
            {
                //提示已经是第最后一页  
                if (_countPage <= 1)
                {
                    btnPrev.Enabled = false;
                    btnNext.Enabled = false;
                }
                else
                {
                    btnPrev.Enabled = true;
                    btnNext.Enabled = false;
                }
                _currPage = _countPage;
            }
            else if (_countPage <= 1)
            {
                btnPrev.Enabled = false;
                btnNext.Enabled = false;
            }
            else
            {
                _currPage++;
                btnPrev.Enabled = true;
                if (_currPage < _countPage)
                {
                    btnNext.Enabled = true;
                }
            }
            #region View更改2014-12-12
            LoadOrderListGridColumns(_dicSpPddItem[_currPage]);
            _pageNum = _dicSpPddItem[_currPage].Count;
            txtPage.Text = string.Empty;
            lblPageMessage.Text = "共" + _countPage + "页" + _totalCount + "条商品信息,每页显示" + _pageSize + "条,当前第" + _currPage + "页" + _pageNum + "条。";
            #endregion
        }

        private void btnturn_Click(object sender, EventArgs e)
        {
            _currPage = DataConvert.ToInt(txtPage.Text);
            if (_currPage <= 1)
            {
                //提示已经是第一页了  
                if (_countPage <= 1)
                {
                    btnPrev.Enabled = false;
                    btnNext.Enabled = false;
                }
                else
                {
                    btnPrev.Enabled = false;
                    btnNext.Enabled = true;
                }
                _currPage = 1;
            }
            else if (_currPage >= _countPage)
            {
                //提示已经是第最后一页  
                if (_countPage <= 1)
                {
                    btnPrev.Enabled = false;
                    btnNext.Enabled = false;
                }
                else
                {
                    btnPrev.Enabled = true;
                    btnNext.Enabled = false;
                }
                _currPage = _countPage;
            }
            else if (_countPage <= 1)
            {
                btnPrev.Enabled = false;
                btnNext.Enabled = false;
            }
            else
            {
                btnPrev.Enabled = true;
                btnNext.Enabled = true;
            }
            LoadOrderListGridColumns(_dicSpPddItem[_currPage]);
            _pageNum = _dicSpPddItem[_currPage].Count;
            lblPageMessage.Text = "共" + _countPage + "页" + _totalCount + "条商品信息,每页显示" + _pageSize + "条,当前第" + _currPage + "页" + _pageNum + "条。";
        }
        private void txtPage_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!char.IsNumber(e.KeyChar) && e.KeyChar != (char)8)
            {
                e.Handled = true;
            }
        }

        private void tsBatchEditGoodsCat_Click(object sender, EventArgs e)
        {
            List<int> lstItemId = new List<int>();
            foreach (DataGridViewRow dr in dgvOrderList.SelectedRows)
            {
                lstItemId.Add(DataConvert.ToInt(dr.Cells["colProductId"].Value));
            }
            if (lstItemId == null || lstItemId.Count == 0)
            {
                XtraMessageBox.Show("请先勾选需要修改的商品");
                return;
            }
            OrderListPresenter.BatchEditShopAndCat(lstItemId);
            XtraMessageBox.Show("批量修改商品类目与上传店铺成功！");

            foreach (int itemId in lstItemId)
            {
                LoadDgvView(itemId);
            }
            dgvOrderList_SelectionChanged(null, null);
        }

        private IList<Sp_pddItem> GetCurrtList(Sp_pddItem item)
        {
            IList<Sp_pddItem> lstItem = _dicSpPddItem[_currPage];
            if (lstItem != null && lstItem.Count > 0)
            {
                Sp_pddItem orderItem = new Sp_pddItem();
                int pos = 0;
                for (int i = 0; i < lstItem.Count; i++)
                {
                    if (item.Id == lstItem[i].Id)
                    {
                        pos = i;
                        break;
                    }
                }
                lstItem[pos] = item;
            }
            return lstItem;
        }

        private void btnResetPageSize_Click(object sender, EventArgs e)
        {
            if (OrderListPresenter.OnStartPageSizeView() == System.Windows.Forms.DialogResult.OK)
            {
                int shopId = DataConvert.ToInt(cmbshop.SelectedValue);
                int state = DataConvert.ToInt(cmbState.SelectedValue);
                string key = txtSearchCondition.Text.Trim();
                OrderListPresenter.Search(shopId, state, key);
            }
        }

        private void dgvOrderList_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            int value = e.Column.Width;
            switch (e.Column.Name)
            {
                case "colProductName":
                    ToolServer.ConfigData.SetUserConfig("AppConfig", "PDDItem", "colProductName", DataConvert.ToString(value));
                    break;
                case "colProductCategory":
                    ToolServer.ConfigData.SetUserConfig("AppConfig", "PDDItem", "colProductCategory", DataConvert.ToString(value));
                    break;
                default:
                    break;
            }
        }

        private void tsBatchEditTemplate_Click(object sender, EventArgs e)
        {
            List<int> lstItemId = new List<int>();
            foreach (DataGridViewRow dr in dgvOrderList.SelectedRows)
            {
                lstItemId.Add(DataConvert.ToInt(dr.Cells["colProductId"].Value));
            }
            if (lstItemId == null || lstItemId.Count == 0)
            {
                XtraMessageBox.Show("请先勾选需要修改的商品");
                return;
            }
            OrderListPresenter.BatchEditTemplate(lstItemId);
            foreach (int itemId in lstItemId)
            {
                LoadDgvView(itemId);
            }
        }

        private void tsManageCastTemplate_Click_1(object sender, EventArgs e)
        {
            ManageCastTemplateView view = new ManageCastTemplateView(OrderListPresenter);
            view.ShowDialog();
        }

        private void tsCatchSet_Click(object sender, EventArgs e)
        {
            CatchSetView view = new CatchSetView();
            view.ShowDialog();
        }

        private void tsBatchEditDesc_Click(object sender, EventArgs e)
        {
            List<int> lstItemId = new List<int>();
            foreach (DataGridViewRow dr in dgvOrderList.SelectedRows)
            {
                lstItemId.Add(DataConvert.ToInt(dr.Cells["colProductId"].Value));
            }
            if (lstItemId == null || lstItemId.Count == 0)
            {
                XtraMessageBox.Show("请先勾选需要修改的商品");
                return;
            }
            OrderListPresenter.BatchEditDesc(lstItemId);
            foreach (int itemId in lstItemId)
            {
                LoadDgvView(itemId);
            }
            dgvOrderList_SelectionChanged(null, null);
        }

        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            UrlUtil.OpenUrlUseDefaultBrowser("http://www.tools.example/help/4107.html");
        }

        private void tsBatchEditFabric_Click(object sender, EventArgs e)
        {
            List<int> lstItemId = new List<int>();
            foreach (DataGridViewRow dr in dgvOrderList.SelectedRows)
            {
                lstItemId.Add(DataConvert.ToInt(dr.Cells["colProductId"].Value));
            }
            if (lstItemId == null || lstItemId.Count == 0)
            {
                XtraMessageBox.Show("请先勾选需要修改的商品");
                return;
            }
            OrderListPresenter.BatchEditFabric(lstItemId);
            XtraMessageBox.Show("批量修改服饰属性成功！");
            foreach (int itemId in lstItemId)
            {
                LoadDgvView(itemId);
            }
            dgvOrderList_SelectionChanged(null, null);
        }

        private object CheckPicLenght(object[] obj)
        {
            //获取缓存文件夹
            string path = System.IO.Path.Combine(AppConfig.CurrentDomainDirectory, "downloadPic");
            long size = GetDirectoryLength(path);
            return size;
        }

        private void delPic()
        {
            clearPicTipView clearPic = new clearPicTipView();
            DialogResult DR = clearPic.ShowDialog();
            if (DR == DialogResult.Cancel)
            {
                return;
            }
            if (clearPic.Type == "All")
            {
                ExcuteUseProgessBar.Excute("删除图片", ClearPic, new object[0]);
                XtraMessageBox.Show("清理完毕！");
            }
            else if (clearPic.Type == "Uploaded")
            {
                long uploadedlong = DataConvert.ToLong(ExcuteUseProgessBar.Excute("删除图片", ClearPicUploaded, new object[] { clearPic.UpdateTime }));
                double num = uploadedlong / 1024 / 1024;
                XtraMessageBox.Show("清理完毕！共删除了" + num + "M的缓存图片");
            }
        }

        private void tsClearPic_Click(object sender, EventArgs e)
        {
            clearPicTipView view = new clearPicTipView();
            DialogResult DR = view.ShowDialog();
            if (DR == DialogResult.Cancel)
            {
                return;
            }
            if (view.Type == "All")
            {
                ExcuteUseProgessBar.Excute("删除图片", ClearPic, new object[0]);
                XtraMessageBox.Show("清理完毕！");
            }
            else if (view.Type == "Uploaded")
            {
                long uploadedlong = DataConvert.ToLong(ExcuteUseProgessBar.Excute("删除图片", ClearPicUploaded, new object[] { view.UpdateTime }));
                double num = uploadedlong / 1024 / 1024;
                XtraMessageBox.Show("清理完毕！共删除了" + num + "M的缓存图片");
            }
        }

        public long GetDirectoryLength(string dirPath)
        {
            //判断给定的路径是否存在,如果不存在则退出
            if (!System.IO.Directory.Exists(dirPath))
                return 0;

            long len = 0;

            //定义一个DirectoryInfo对象
            System.IO.DirectoryInfo di = new System.IO.DirectoryInfo(dirPath);
            //获取指定路径下所有文件
            foreach (System.IO.FileInfo fi in di.GetFiles())
            {
                len += fi.Length;
            }
            //获取指定路径下所有文件夹
            System.IO.DirectoryInfo[] dis = di.GetDirectories();
            if (dis.Length > 0)
            {
                for (int i = 0; i < dis.Length; i++)
                {
                    len += GetDirectoryLength(dis[i].FullName);
                }
            }
            return len;
        }

        private object ClearPicUploaded(object[] obj)
        {
            DateTime time = DataConvert.ToDateTime(obj[0]);
            //获取缓存文件夹
            string path = System.IO.Path.Combine(AppConfig.CurrentDomainDirectory, "downloadPic");
            long retlong = 0;
            if (System.IO.Directory.Exists(path))
            {
                System.IO.DirectoryInfo directInfo = new System.IO.DirectoryInfo(path);
                if (directInfo != null)
                {
                    foreach (System.IO.DirectoryInfo dic in directInfo.GetDirectories())
                    {
                        if (dic.CreationTime < time)
                        {
                            //检测路径是否存在
                            string tUgcDir = System.IO.Path.Combine(AppConfig.CurrentDomainDirectory, "downloadPic", dic.Name);
                            long dirlong = GetDirectoryLength(tUgcDir);
                            if (System.IO.Directory.Exists(tUgcDir))
                            {
                                try
                                {
                                    System.IO.Directory.Delete(tUgcDir, true);
                                    retlong = retlong + dirlong;
                                }
                                catch (Exception ex)
                                {
                                    Log.WriteLog(ex);
                                }
                            }
                        }
                    }
                }
            }
            return retlong;
        }

        private object ClearPic(object[] obj)
        {
            try
            {
                //获取缓存文件夹
                string path = System.IO.Path.Combine(AppConfig.CurrentDomainDirectory, "downloadPic");
                System.IO.Directory.Delete(path, true);
                System.IO.Directory.CreateDirectory(path);
                return true;
            }
            catch (Exception ex)
            {
                Log.WriteLog(ex);
                return false;
            }

        }

        private void tsBatchEditFoodInfo_Click(object sender, EventArgs e)
        {
            List<int> lstItemId = new List<int>();
            foreach (DataGridViewRow dr in dgvOrderList.SelectedRows)
            {
                lstItemId.Add(DataConvert.ToInt(dr.Cells["colProductId"].Value));
            }
            if (lstItemId == null || lstItemId.Count == 0)
            {
                XtraMessageBox.Show("请先勾选需要修改的商品");
                return;
            }
            OrderListPresenter.BatchEditFoodInfo(lstItemId);
            XtraMessageBox.Show("批量食品安全属性成功！");
            foreach (int itemId in lstItemId)
            {
                LoadDgvView(itemId);
            }
            dgvOrderList_SelectionChanged(null, null);
        }

        private void tsUploadSet_Click(object sender, EventArgs e)
        {
            UploadSetView view = new UploadSetView();
            view.ShowDialog();
        }

        private void tsCopyCatchUrl_Click(object sender, EventArgs e)
        {
            string title = "";
            foreach (DataGridViewRow dr in dgvOrderList.SelectedRows)
            {
                title = title + DataConvert.ToString(dr.Cells["colCatchUrl"].Value) + "\n";
            }
            if (string.IsNullOrEmpty(title))
            {
                XtraMessageBox.Show("请先勾选需要修改的商品");
                return;
            }
            XtraMessageBox.Show("已经复制所选商品源链接，直接粘贴即可");
            System.Windows.Forms.Clipboard.SetText(title);
        }

    }
}
