using System;
using System.Collections.Generic;
using Renrafen.CommonUtil;
using System.Data;

namespace jalrero.PDDZhuliItem.DbEntity
{
    /// <summary>
    /// Row of table sp_sku backed by entityCus. Numeric-looking columns such as price, multi_price
    /// and limit_quantity come out as strings, so callers must parse them.
    /// </summary>
    public class Sp_sku : BaseEntity
    {
        private EntityCustom entityCus= null;

        #region 构造函数
        public Sp_sku()
        {
            entityCus = new EntityCustom("sp_sku");
        }
        #endregion

        #region 公共方法
        public override EntityCustom EntityCustom
        {
            get { return entityCus; }
        }
        #endregion

        #region 公共属性
	    public int Id
		{
			get { return DataConvert.ToInt(entityCus["id"]); }
			set { entityCus["id"] = value; }
		}
        public string Onlineid
		{
			get { return DataConvert.ToString(entityCus["onlineid"]); }
			set { entityCus["onlineid"] = value; }
		}
        public string Is_onsale
		{
			get { return DataConvert.ToString(entityCus["is_onsale"]); }
			set { entityCus["is_onsale"] = value; }
		}
        public string Limit_quantity
		{
			get { return DataConvert.ToString(entityCus["limit_quantity"]); }
			set { entityCus["limit_quantity"] = value; }
		}
        public string Quantity_delta
		{
			get { return DataConvert.ToString(entityCus["quantity_delta"]); }
			set { entityCus["quantity_delta"] = value; }
		}
        public string Thumb_url
		{
			get { return DataConvert.ToString(entityCus["thumb_url"]); }
			set { entityCus["thumb_url"] = value; }
		}
        public string Multi_price
		{
			get { return DataConvert.ToString(entityCus["multi_price"]); }
			set { entityCus["multi_price"] = value; }
		}
        public string Price
		{
			get { return DataConvert.ToString(entityCus["price"]); }
			set { entityCus["price"] = value; }
		}
        public string Spec
		{
			get { return DataConvert.ToString(entityCus["spec"]); }
			set { entityCus["spec"] = value; }
		}
        public int Itemid
		{
			get { return DataConvert.ToInt(entityCus["itemid"]); }
			set { entityCus["itemid"] = value; }
		}
        #endregion
    
        #region 扩展公共属性
        /// <summary>
        /// These keys are used as written, mixed case included ("specId", "FromSkuId"). Changing a
        /// key string detaches the property from its column.
        /// </summary>
        public string out_sku_sn
        {
            get { return DataConvert.ToString(entityCus["out_sku_sn"]); }
            set { entityCus["out_sku_sn"] = value; }
        }
        public string specId
        {
            get { return DataConvert.ToString(entityCus["specId"]); }
            set { entityCus["specId"] = value; }
        }
        public string FromSkuId
        {
            get { return DataConvert.ToString(entityCus["FromSkuId"]); }
            set { entityCus["FromSkuId"] = value; }
        }
        public int FromSkuNum
        {
            get { return DataConvert.ToInt(entityCus["FromSkuNum"]); }
            set { entityCus["FromSkuNum"] = value; }
        }
        public string FromSkuProperty
        {
            get { return DataConvert.ToString(entityCus["FromSkuProperty"]); }
            set { entityCus["FromSkuProperty"] = value; }
        }
        public string FromSkuName
        {
            get { return DataConvert.ToString(entityCus["FromSkuName"]); }
            set { entityCus["FromSkuName"] = value; }
        }
        public string FromSkuShowName
        {
            get { return DataConvert.ToString(entityCus["FromSkuShowName"]); }
            set { entityCus["FromSkuShowName"] = value; }
        }
        public string OldPrice
        {
            get { return DataConvert.ToString(entityCus["oldPrice"]); }
            set { entityCus["oldPrice"] = value; }
        }
        #endregion

        #region 常用扩展方法
        /// <summary>
        /// 克隆 Sp_sku
        /// </summary>
        /// <returns></returns>
        public Sp_sku Clone() {
            // The constructor's fresh EntityCustom is replaced on the next line, so the copy
            // carries only what EntityCustom.Clone returns.
            Sp_sku sp_sku = new Sp_sku();
            sp_sku.entityCus = this.entityCus.Clone();
            return sp_sku;
        }
        /// <summary>
        /// 把Sp_sku列表中，每个Sp_sku实体（Sp_sku）的指定字段，用指定的分隔方式连接成字符串，并返回。可以通过style参数指定连接方式，比如指定值为"--|,",--前缀，（），|分割，,无后缀
        /// </summary>
        /// <param name="list">List&lt; Sp_sku&gt;：Sp_sku列表</param>
        /// <param name="fieldName">Sp_sku的指定字段</param>
        /// <param name="wrapCharType">用指定的字符在Sp_sku实体的每个属性前后各加一个字符后再连接</param>
        /// <param name="connectChar">连接字符</param>
        /// <param name="trim">是否删除前后多余的连接字符</param>
        /// <returns></returns>
        public static string ConnectValuesWithChar(IList<Sp_sku> list, string fieldName, char connectChar, WrapCharType wrapCharType, bool trim)
        {
            // A null list and an empty list both return null, not an empty string, so callers must
            // check for null.
            if (list == null || list.Count <= 0)
            {
                return null;
            }
            // One EntityCustom is added per entity in list order, so the joined string follows the
            // list order.
            IList<EntityCustom> cusList = new List<EntityCustom>();
            for (int i = 0; i < list.Count; i++)
            {
                cusList.Add(list[i].EntityCustom);
            }
            return ValuesConnectUtil.ConnectValuesWithChar(cusList, fieldName, connectChar, wrapCharType, trim);
        }
        /// <summary>
        /// 把Sp_sku列表中，每个Sp_sku实体（Sp_sku）的指定字段，用指定的分隔方式连接成字符串，并返回。可以通过style参数指定连接方式，比如指定值为"--|,",--前缀，（），|分割，,无后缀
        /// </summary>
        /// <param name="list">List&lt; Sp_sku&gt;：Sp_sku列表</param>
        /// <param name="fieldName">Sp_sku的指定字段</param>
        /// <param name="wrapCharType">用指定的字符在Sp_sku实体的每个属性前后各加一个字符后再连接</param>
        /// <param name="trim">是否删除前后多余的连接字符</param>
        /// <returns></returns>
        public static string ConnectValuesWithChar(IList<Sp_sku> list, string fieldName, WrapCharType wrapCharType, bool trim)
        {
            // This is the full overload with ',' as the separator.
            return ConnectValuesWithChar(list, fieldName, ',', wrapCharType, trim);
        }
        /// <summary>
        /// 把DataTable转换成List&lt;Sp_sku&gt;列表
        /// </summary>
        /// <param name="dt">DataTable</param>
        /// <returns>List&lt;Sp_sku&gt;</returns>
        public static IList<Sp_sku> TransDataTableToEntityList(DataTable dt)
        {
            // An empty table gives an empty list, never null. A null table throws
            // NullReferenceException at dt.Rows.
            IList<Sp_sku> list = new List<Sp_sku>();
            Sp_sku sp_skuObj = null;
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                sp_skuObj = new Sp_sku();
                foreach (DataColumn column in dt.Columns)
                {
                    // Every column is copied under its own name, including columns no property
                    // reads, so extra query columns stay on the entity.
                    sp_skuObj.EntityCustom.SetValue(column.ColumnName, dt.Rows[i][column]);
                }
                list.Add(sp_skuObj);
            }
            return list;
        }
        #endregion
    }
}
