using System;
using System.Collections.Generic;
using Renrafen.CommonUtil;
using System.Data;

namespace jalrero.PDDZhuliItem.DbEntity
{
    /// <summary>
    /// Row of table sys_ShopDefault backed by entityCus. Each property maps to exactly one column
    /// key.
    /// </summary>
    public class Sys_ShopDefault : BaseEntity
    {
        private EntityCustom entityCus= null;

        #region 构造函数
        public Sys_ShopDefault()
        {
            // Each instance gets its own EntityCustom, bound to sys_ShopDefault.
            entityCus = new EntityCustom("sys_ShopDefault");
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
        public int Shopid
		{
			get { return DataConvert.ToInt(entityCus["shopid"]); }
			set { entityCus["shopid"] = value; }
		}
        public string Shopname
		{
			get { return DataConvert.ToString(entityCus["shopname"]); }
			set { entityCus["shopname"] = value; }
		}
        public int deliveryAddressId
		{
			get { return DataConvert.ToInt(entityCus["deliveryAddressId"]); }
			set { entityCus["deliveryAddressId"] = value; }
		}
        public string Peopleinfo
		{
			get { return DataConvert.ToString(entityCus["peopleinfo"]); }
			set { entityCus["peopleinfo"] = value; }
		}
        public string Remark
		{
			get { return DataConvert.ToString(entityCus["remark"]); }
			set { entityCus["remark"] = value; }
		}
        public DateTime Modifytime
		{
			// The value goes through DataConvert.ToDateTime, so what an empty column yields is
			// decided by that conversion.
			get { return DataConvert.ToDateTime(entityCus["modifytime"]); }
			set { entityCus["modifytime"] = value; }
		}
        #endregion

        #region 常用扩展方法
        /// <summary>
        /// 克隆 Sys_ShopDefault
        /// </summary>
        /// <returns></returns>
        public Sys_ShopDefault Clone() {
            Sys_ShopDefault sys_ShopDefault = new Sys_ShopDefault();
            // The constructor's fresh EntityCustom is replaced here, so the copy carries only what
            // EntityCustom.Clone returns.
            sys_ShopDefault.entityCus = this.entityCus.Clone();
            return sys_ShopDefault;
        }
        /// <summary>
        /// 把Sys_ShopDefault列表中，每个Sys_ShopDefault实体（Sys_ShopDefault）的指定字段，用指定的分隔方式连接成字符串，并返回。可以通过style参数指定连接方式，比如指定值为"--|,",--前缀，（），|分割，,无后缀
        /// </summary>
        /// <param name="list">List&lt; Sys_ShopDefault&gt;：Sys_ShopDefault列表</param>
        /// <param name="fieldName">Sys_ShopDefault的指定字段</param>
        /// <param name="wrapCharType">用指定的字符在Sys_ShopDefault实体的每个属性前后各加一个字符后再连接</param>
        /// <param name="connectChar">连接字符</param>
        /// <param name="trim">是否删除前后多余的连接字符</param>
        /// <returns></returns>
        public static string ConnectValuesWithChar(IList<Sys_ShopDefault> list, string fieldName, char connectChar, WrapCharType wrapCharType, bool trim)
        {
            // A null list and an empty list both return null, not an empty string.
            if (list == null || list.Count <= 0)
            {
                return null;
            }
            IList<EntityCustom> cusList = new List<EntityCustom>();
            for (int i = 0; i < list.Count; i++)
            {
                // Entities are collected in list order, so the joined values keep that order.
                cusList.Add(list[i].EntityCustom);
            }
            return ValuesConnectUtil.ConnectValuesWithChar(cusList, fieldName, connectChar, wrapCharType, trim);
        }
        /// <summary>
        /// 把Sys_ShopDefault列表中，每个Sys_ShopDefault实体（Sys_ShopDefault）的指定字段，用指定的分隔方式连接成字符串，并返回。可以通过style参数指定连接方式，比如指定值为"--|,",--前缀，（），|分割，,无后缀
        /// </summary>
        /// <param name="list">List&lt; Sys_ShopDefault&gt;：Sys_ShopDefault列表</param>
        /// <param name="fieldName">Sys_ShopDefault的指定字段</param>
        /// <param name="wrapCharType">用指定的字符在Sys_ShopDefault实体的每个属性前后各加一个字符后再连接</param>
        /// <param name="trim">是否删除前后多余的连接字符</param>
        /// <returns></returns>
        public static string ConnectValuesWithChar(IList<Sys_ShopDefault> list, string fieldName, WrapCharType wrapCharType, bool trim)
        {
            // This is the full overload with ',' as the separator.
            return ConnectValuesWithChar(list, fieldName, ',', wrapCharType, trim);
        }
        /// <summary>
        /// 把DataTable转换成List&lt;Sys_ShopDefault&gt;列表
        /// </summary>
        /// <param name="dt">DataTable</param>
        /// <returns>List&lt;Sys_ShopDefault&gt;</returns>
        public static IList<Sys_ShopDefault> TransDataTableToEntityList(DataTable dt)
        {
            // An empty table gives an empty list. A null table throws NullReferenceException at
            // dt.Rows.
            IList<Sys_ShopDefault> list = new List<Sys_ShopDefault>();
            Sys_ShopDefault sys_ShopDefaultObj = null;
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                sys_ShopDefaultObj = new Sys_ShopDefault();
                foreach (DataColumn column in dt.Columns)
                {
                    // Every column is stored under its own name, whether or not a property reads
                    // it.
                    sys_ShopDefaultObj.EntityCustom.SetValue(column.ColumnName, dt.Rows[i][column]);
                }
                list.Add(sys_ShopDefaultObj);
            }
            return list;
        }
        #endregion
    }
}
