using DevExpress.XtraEditors;
using Renrafen.CommonUtil;
using Renrafen.ToolBox.DbEntity;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Renrafen.ToolBox.Common;
using Renrafen.ToolBox.ViewEntity;

namespace ShopListViews
{
    internal partial class ShopListView : XtraUserControl, App.ShopList.IShopListView, IViewBase
    {
		public ShopListView()
		{
			components = null;
			InitializeComponent();
		}

		public ShopSetPresenter.IShopSetPresenter Presenter
		{
			get;
			set;
		}

		public void DisplayShops(IList<ShopViewEntity> shops)
		{
			shopGridView.Rows.Clear();
			if (shops == null || shops.Count <= 0)
            {
                return;
            }
			int newRowIndex = 0;
			DataGridViewRow row = null;
			for (int i = 0; i < shops.Count; i++)
			{
				if (shops[i].SysId != 26)
				{
					continue;
				}
				newRowIndex = shopGridView.Rows.Add();
				row = shopGridView.Rows[newRowIndex];
				row.Tag = shops[i].ShopId;
				row.Cells["SysName"].Value = shops[i].SysName;
				row.Cells["ShopName"].Value = shops[i].Acount;
				row.Cells["UserNameColumn"].Value = shops[i].ShopName;
				row.Cells["NewShopText"].Value = shops[i].StateInfo;
				if (shops[i].IsMall)
				{
					row.Cells["ShopStatus"].Value = "旗舰店";
				}
				else
				{
					row.Cells["ShopStatus"].Value = "普通店铺";
				}
				if (shops[i].SysId == 25)
				{
					row.Cells["RefreshPddSort"].Value = "";
					row.Cells["RefreshPddAllSort"].Value = "";
					row.Cells["ShopOperate"].Value = "";
				}
				else
				{
					row.Cells["RefreshPddSort"].Value = "抢单排序";
					row.Cells["RefreshPddAllSort"].Value = "刷新排序";
					row.Cells["ShopOperate"].Value = "查看流量";
					
				}
			}
		}

		private void ShopGridView_CellContentClick(object sender, DataGridViewCellEventArgs e)
		{
			if (e.RowIndex < 0 || e.ColumnIndex < 0)
			{
				return;
			}
			if (shopGridView.Columns[e.ColumnIndex].Name == "ShopOperate")
			{
				if (!string.IsNullOrEmpty(DataConvert.ToString(shopGridView.Rows[e.RowIndex].Cells[e.ColumnIndex].Value)))
				{
					int shopId = DataConvert.ToInt(shopGridView.Rows[e.RowIndex].Tag);
					Presenter.OnViewShop(shopId);
				}
			}

			else if (shopGridView.Columns[e.ColumnIndex].Name == "RefreshPddAllSort")
			{
				if (!string.IsNullOrEmpty(DataConvert.ToString(shopGridView.Rows[e.RowIndex].Cells[e.ColumnIndex].Value)))
				{
					DialogResult r = XtraMessageBox.Show("删除店铺后，该店铺对应的订单将被删除，并且无法恢复，您确定删除此店铺么？", "友情提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
					if (r == DialogResult.OK)
					{
						int shopId = DataConvert.ToInt(shopGridView.Rows[e.RowIndex].Tag);

						Renrafen.ToolBox.Tool.ToolServer.ConfigData.SetUserConfig(UserCfg.CacheFileName, UserCfg.ShopCurrentIdCfg, DataConvert.ToString(shopId), "");

						Presenter.OnDelShop(shopId);
					}
				}
			}

			else if (shopGridView.Columns[e.ColumnIndex].Name == "RefreshPddSort")
			{
				if (!string.IsNullOrEmpty(DataConvert.ToString(shopGridView.Rows[e.RowIndex].Cells[e.ColumnIndex].Value)))
				{
					DialogResult r = XtraMessageBox.Show("店铺订单量越多，时间越长，请耐心等待一段时间。" + Environment.NewLine + "如果订单量过多,操作可能会失败。。。", "友情提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
					if (r == DialogResult.OK)
					{
						int shopId = DataConvert.ToInt(shopGridView.Rows[e.RowIndex].Tag);

						Sys_shop shopInfo = Renrafen.ToolBox.Tool.ToolServer.ShopData.GetShopById(shopId);
						if(shopInfo.Istmall==1)
						{
							shopGridView.Rows[e.RowIndex].Cells["ShopStatus"].Value = "旗舰店";
						}
						else
						{
							shopGridView.Rows[e.RowIndex].Cells["ShopStatus"].Value = "普通店铺";
						}

						System.Threading.Thread bbbbb = new System.Threading.Thread(RefreshOrders);
						bbbbb.IsBackground = true;
						bbbbb.Start(shopId);
					}
				}
			}
		}

		private void RefreshOrders(object shopIdobj)
		{
			int shopId = DataConvert.ToInt(shopIdobj);

			if (shopId != 0)
			{
				Renrafen.ToolBox.Tool.ToolServer.ConfigData.SetUserConfig(UserCfg.CacheFileName, UserCfg.ShopCurrentIdCfg, DataConvert.ToString(shopId), "");
				Renrafen.ToolBox.Tool.ToolServer.ShopData.RefreshPddSort(shopId);
			}
		}

		private void Panel1_SizeChanged(object sender, EventArgs e)
		{
			btn_AddProduct.Left = labelControl1.Left + labelControl1.Width + 15;
		}

		private void btn_AddProduct_Click(object sender, EventArgs e)
		{
			Presenter.AddNewShop();
		}
	}
}
