using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Renrafen.CommonUtil;
using Renrafen.ToolBox.Common;
using Renrafen.ToolBox.DbEntity;
using Renrafen.ToolBox.Tool;
using jalrero.PDDZhuliItem.DbEntity;
using jalrero.PDDZhuliItem.IPresenter;

namespace jalrero.PDDZhuliItem.View
{
    /// <summary>
    /// 上传下拉菜单：上传、提交、重新上传、添加空商品；上传前检查授权、黑名单与订购（试用）
    /// </summary>
    public partial class OrderListView : UserControl
    {
        private void tsUpload_Click(object sender, EventArgs e)
        {
            Upload(ids => ObjectGetter.GetPresenter<IUploadPresenter>().UploadItem(ids));
        }

        private void tsCommit_Click(object sender, EventArgs e)
        {
            Upload(ids => ObjectGetter.GetPresenter<IUploadPresenter>().CommitItem(ids));
        }

        private void TsRenewUpload_Click(object sender, EventArgs e)
        {
            Upload(ids => ObjectGetter.GetPresenter<IRenewUploadPresenter>().RenewUpload(ids), true);
        }

        private void tsAddEmptyItem_Click(object sender, EventArgs e)
        {
            int shopId = DataConvert.ToInt(cmbshop.SelectedValue);
            if (shopId == 0)
            {
                XtraMessageBox.Show("请先选择上传店铺");
                return;
            }
            ObjectGetter.GetPresenter<IUploadPresenter>().AddEmptyItem(shopId);
            cmbState.SelectedValue = "0";
            btnSearch_Click(null, null);
        }

        /// <summary>
        /// 选中的未上传商品（重新上传：其中上传失败的），检查通过后上传，计入各店铺的试用上传数量，显示结果
        /// </summary>
        private void Upload(Func<List<int>, Dictionary<int, int>> upload, bool failedOnly = false)
        {
            List<int> itemIds = new List<int>();
            Dictionary<int, int> shopIdAndCountDic = new Dictionary<int, int>();
            foreach (DataGridViewRow row in dgvOrderList.SelectedRows)
            {
                Sp_pddItem item = row.Tag as Sp_pddItem;
                if (item != null && item.Upload_state == 0 && (!failedOnly || !string.IsNullOrEmpty(item.ErrorMsg)))
                {
                    itemIds.Add(item.Id);
                    shopIdAndCountDic[item.ShopId] = (shopIdAndCountDic.ContainsKey(item.ShopId) ? shopIdAndCountDic[item.ShopId] : 0) + 1;
                }
            }
            if (itemIds.Count == 0)
            {
                XtraMessageBox.Show("请先勾选需要上传的商品");
                return;
            }
            if (isUpdated())
            {
                XtraMessageBox.Show("软件已更新，请重新打开软件后再上传");
                return;
            }
            foreach (int shopId in shopIdAndCountDic.Keys)
            {
                IsauthcodeRight(shopId);
            }
            Sys_shop blackShop = CheckIsBlackList(shopIdAndCountDic);
            if (blackShop != null)
            {
                XtraMessageBox.Show("店铺" + blackShop.Name + "已被列入黑名单，不能上传商品");
                return;
            }
            bool isSSFX;
            string errMsg = CheckBuy(shopIdAndCountDic, out isSSFX);
            if (!string.IsNullOrEmpty(errMsg))
            {
                XtraMessageBox.Show(errMsg);
                return;
            }
            Dictionary<int, int> uploaded = upload(itemIds);
            int successCount = 0;
            foreach (int shopId in uploaded.Keys)
            {
                successCount += uploaded[shopId];
                Sys_shop shop = ToolServer.ShopData.GetShopById(shopId);
                string userId = DataConvert.ToString(shop.UserId);
                int userTry = DataConvert.ToInt(ToolServer.ConfigData.GetUserConfig(userId, "isProbation", "uploadCount", ""));
                ToolServer.ConfigData.SetUserConfig(userId, "isProbation", "uploadCount", DataConvert.ToString(userTry + uploaded[shopId]));
            }
            btnSearch_Click(null, null);
            XtraMessageBox.Show("上传完成：成功" + successCount + "条，失败" + (itemIds.Count - successCount) + "条。");
        }
    }
}
