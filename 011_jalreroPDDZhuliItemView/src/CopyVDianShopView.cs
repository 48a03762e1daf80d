using System.Collections.Generic;
using System.Drawing;
using DevExpress.XtraEditors;
using jalrero.PDDZhuliItem.Common;
using jalrero.PDDZhuliItem.IPresenter;

namespace jalrero.PDDZhuliItem.View
{
    /// <summary>
    /// 复制微店店铺（店铺与商品的选择随复制店铺的作业补上）
    /// </summary>
    public class CopyVDianShopView : XtraForm
    {
        public IOrderListPresenter _presenter;

        public CopyVDianShopView()
        {
            Text = "复制微店店铺";
            ClientSize = new Size(320, 100);
            DialogButtons.Add(this, 60);
            DicItemonlinekeyAndCommon = new Dictionary<string, PDDCommonProperty>();
        }

        public void InitShop()
        {
        }

        public Dictionary<string, PDDCommonProperty> DicItemonlinekeyAndCommon { get; set; }
    }
}
