using System;
using System.Collections.Generic;
using Renrafen.CommonUtil;
using jalrero.PDDZhuliItem.Common;
using jalrero.PDDZhuliItem.DbEntity;
using jalrero.PDDZhuliItem.IPresenter;

namespace jalrero.PDDZhuliItem.Presenter
{
    /// <summary>
    /// 抓取一个网站的商品：网站的抓取（Catch）给出通用模型，存入商品表
    /// </summary>
    public abstract class SaveCatchPresenter
    {
        private ISaveEntityPresenter _saveEntityPresenter;

        protected SaveCatchPresenter(ISaveEntityPresenter saveEntityPresenter)
        {
            this._saveEntityPresenter = saveEntityPresenter;
        }

        protected abstract CatchEntity Catch(string url);

        public bool SaveItem(string url, PDDCommonProperty common)
        {
            CatchEntity entity = Catch(url);
            if (entity == null || string.IsNullOrEmpty(entity.goodsName))
            {
                return false;
            }
            _saveEntityPresenter.SaveEntity(entity, url, common);
            return true;
        }

        /// <summary>
        /// 逐个抓取地址的商品，返回不符合规范或抓取失败的条数
        /// </summary>
        public static int SaveAll(IEnumerable<KeyValuePair<string, PDDCommonProperty>> urls, Func<string, PDDCommonProperty, bool> save)
        {
            int failNum = 0;
            foreach (KeyValuePair<string, PDDCommonProperty> url in urls)
            {
                try
                {
                    if (!save(url.Key, url.Value))
                    {
                        failNum++;
                    }
                }
                catch (Exception ex)
                {
                    Log.WriteLog("抓取" + url.Key + "失败", ex);
                    failNum++;
                }
            }
            return failNum;
        }
    }
}
