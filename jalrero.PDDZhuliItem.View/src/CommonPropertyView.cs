using System;
using System.Linq;
using System.Windows.Forms;
using jalrero.PDDZhuliItem.Common;
using jalrero.PDDZhuliItem.DbEntity;
using jalrero.PDDZhuliItem.IPresenter;

namespace jalrero.PDDZhuliItem.View
{
    /// <summary>
    /// 抓取与复制店铺的上传公共属性：上传店铺与类目（同批量修改商品类目与上传店铺），运费模板（从运费模板中选）
    /// </summary>
    public class CommonPropertyView : BatchEditShopAndCatView
    {
        public IOrderListPresenter _presenter;
        private Button btnTemplate;
        private Pdd_template _template;

        public CommonPropertyView(string title)
            : base(title)
        {
            btnTemplate = Add("运费模板", new Button { Name = "btnTemplate", Text = "选择运费模板" }, 32);
            btnTemplate.Click += new EventHandler(btnTemplate_Click);
        }

        /// <summary>
        /// 运费模板属于店铺：选中的模板连同其店铺
        /// </summary>
        private void btnTemplate_Click(object sender, EventArgs e)
        {
            using (ManageCastTemplateView view = new ManageCastTemplateView(_presenter))
            {
                view.ShopId = ShopId;
                if (view.ShowDialog() == DialogResult.OK && view.SelectedTemplate != null)
                {
                    _template = view.SelectedTemplate;
                    ShopId = _template.Shopid;
                    btnTemplate.Text = _template.Templatename;
                }
            }
        }

        /// <summary>
        /// 所选的公共属性；类目名称按一、二、三级存，第四级接在第三级后
        /// </summary>
        protected PDDCommonProperty NewCommonProperty()
        {
            return new PDDCommonProperty { shopId = ShopId, cat_id = CatId, category_name = CatNames.FirstOrDefault() ?? "",
                category_name2 = CatNames.Skip(1).FirstOrDefault() ?? "", category_name3 = string.Join("|", CatNames.Skip(2)),
                templateid = _template != null && _template.Shopid == ShopId ? _template.Templateid : "" };
        }
    }
}
