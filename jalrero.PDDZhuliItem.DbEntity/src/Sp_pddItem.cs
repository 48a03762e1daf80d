using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace jalrero.PDDZhuliItem.DbEntity
{
	/// <summary>
	///  实体类Sp_pddItem 。(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	public class Sp_pddItem:Renrafen.CommonUtil.BaseEntity
	{
		#region ====构造函数====
		/// <summary>
		/// This is the only state of the entity. All properties below are keyed reads and writes on
		/// this store.
		/// </summary>
		private Renrafen.CommonUtil.EntityCustom entityCus = null; 

		/// <summary>
		/// 构造函数
		/// </summary>
		public Sp_pddItem()
		{
			// The store is created with the table name given here.
			entityCus = new Renrafen.CommonUtil.EntityCustom("sp_pddItem");    
		}
		#endregion ====构造函数结束====

		#region ====订制实体扩展属性EntityCustom====

		/// <summary>
		/// 订制实体扩展属性
		/// </summary>
		public override Renrafen.CommonUtil.EntityCustom EntityCustom
		{
			get
			{
			    return entityCus;
			}
		}
		#endregion

		#region ====定制实体扩展属性EntityCustom结束====

		public int Id
		{
			get
			{			     
			        return Renrafen.CommonUtil.DataConvert.ToInt((entityCus["id"]));
			}
			set
			{
				
			        entityCus["id"] = value;
			}
		}
		public string Cat_id
		{
			get
			{			     
			        return Renrafen.CommonUtil.DataConvert.ToString((entityCus["cat_id"]));
			}
			set
			{
				
			        entityCus["cat_id"] = value;
			}
		}
		public string Goods_type
		{
			get
			{			     
			        return Renrafen.CommonUtil.DataConvert.ToString((entityCus["goods_type"]));
			}
			set
			{
				
			        entityCus["goods_type"] = value;
			}
		}
		public string Country
		{
			get
			{			     
			        return Renrafen.CommonUtil.DataConvert.ToString((entityCus["country"]));
			}
			set
			{
				
			        entityCus["country"] = value;
			}
		}
		public string Country_id
		{
			get
			{			     
			        return Renrafen.CommonUtil.DataConvert.ToString((entityCus["country_id"]));
			}
			set
			{
				
			        entityCus["country_id"] = value;
			}
		}
		public string Warehouse
		{
			get
			{			     
			        return Renrafen.CommonUtil.DataConvert.ToString((entityCus["warehouse"]));
			}
			set
			{
				
			        entityCus["warehouse"] = value;
			}
		}
		public string Customs
		{
			get
			{			     
			        return Renrafen.CommonUtil.DataConvert.ToString((entityCus["customs"]));
			}
			set
			{
				
			        entityCus["customs"] = value;
			}
		}
		/// <summary>
		/// Is_customs is an int, while the flags Is_pre_sale and Is_refundable just below are
		/// strings. Callers must use the type each property gives.
		/// </summary>
		public int Is_customs
		{
			get
			{			     
			        return Renrafen.CommonUtil.DataConvert.ToInt((entityCus["is_customs"]));
			}
			set
			{
				
			        entityCus["is_customs"] = value;
			}
		}
		public string Is_pre_sale
		{
			get
			{			     
			        return Renrafen.CommonUtil.DataConvert.ToString((entityCus["is_pre_sale"]));
			}
			set
			{
				
			        entityCus["is_pre_sale"] = value;
			}
		}
		/// <summary>
		/// The pre-sale time is stored and returned as text, not as a DateTime, so callers parse it
		/// themselves.
		/// </summary>
		public string Pre_sale_time
		{
			get
			{			     
			        return Renrafen.CommonUtil.DataConvert.ToString((entityCus["pre_sale_time"]));
			}
			set
			{
				
			        entityCus["pre_sale_time"] = value;
			}
		}
		public string Is_refundable
		{
			get
			{			     
			        return Renrafen.CommonUtil.DataConvert.ToString((entityCus["is_refundable"]));
			}
			set
			{
				
			        entityCus["is_refundable"] = value;
			}
		}
		/// <summary>
		/// The shipment limit is text, so any arithmetic on it needs parsing first.
		/// </summary>
		public string Shipment_limit_second
		{
			get
			{			     
			        return Renrafen.CommonUtil.DataConvert.ToString((entityCus["shipment_limit_second"]));
			}
			set
			{
				
			        entityCus["shipment_limit_second"] = value;
			}
		}
		public string Goods_name
		{
			get
			{			     
			        return Renrafen.CommonUtil.DataConvert.ToString((entityCus["goods_name"]));
			}
			set
			{
				
			        entityCus["goods_name"] = value;
			}
		}
		/// <summary>
		/// Market_price and the other price fields in this class are strings. Comparing or adding
		/// them needs parsing first, and a string comparison would order "10" before "9".
		/// </summary>
		public string Market_price
		{
			get
			{			     
			        return Renrafen.CommonUtil.DataConvert.ToString((entityCus["market_price"]));
			}
			set
			{
				
			        entityCus["market_price"] = value;
			}
		}
		public string Share_desc
		{
			get
			{			     
			        return Renrafen.CommonUtil.DataConvert.ToString((entityCus["share_desc"]));
			}
			set
			{
				
			        entityCus["share_desc"] = value;
			}
		}
		public string Goods_desc
		{
			get
			{			     
			        return Renrafen.CommonUtil.DataConvert.ToString((entityCus["goods_desc"]));
			}
			set
			{
				
			        entityCus["goods_desc"] = value;
			}
		}
		public string Image_url
		{
			get
			{			     
			        return Renrafen.CommonUtil.DataConvert.ToString((entityCus["image_url"]));
			}
			set
			{
				
			        entityCus["image_url"] = value;
			}
		}
		public string Thumb_url
		{
			get
			{			     
			        return Renrafen.CommonUtil.DataConvert.ToString((entityCus["thumb_url"]));
			}
			set
			{
				
			        entityCus["thumb_url"] = value;
			}
		}
		public string Hd_thumb_url
		{
			get
			{			     
			        return Renrafen.CommonUtil.DataConvert.ToString((entityCus["hd_thumb_url"]));
			}
			set
			{
				
			        entityCus["hd_thumb_url"] = value;
			}
		}
		public string Allowed_region
		{
			get
			{			     
			        return Renrafen.CommonUtil.DataConvert.ToString((entityCus["allowed_region"]));
			}
			set
			{
				
			        entityCus["allowed_region"] = value;
			}
		}
		public string Customer_num
		{
			get
			{			     
			        return Renrafen.CommonUtil.DataConvert.ToString((entityCus["customer_num"]));
			}
			set
			{
				
			        entityCus["customer_num"] = value;
			}
		}
		public string Buy_limit
		{
			get
			{			     
			        return Renrafen.CommonUtil.DataConvert.ToString((entityCus["buy_limit"]));
			}
			set
			{
				
			        entityCus["buy_limit"] = value;
			}
		}
		public string Order_limit
		{
			get
			{			     
			        return Renrafen.CommonUtil.DataConvert.ToString((entityCus["order_limit"]));
			}
			set
			{
				
			        entityCus["order_limit"] = value;
			}
		}
		/// <summary>
		/// The property is named ShopId but reads the lowercase key "shopid". Renaming the property
		/// does not change the key it reads.
		/// </summary>
		public int ShopId
		{
			get
			{			     
			        return Renrafen.CommonUtil.DataConvert.ToInt((entityCus["shopid"]));
			}
			set
			{
				
			        entityCus["shopid"] = value;
			}
		}
		public int Upload_state
		{
			get
			{			     
			        return Renrafen.CommonUtil.DataConvert.ToInt((entityCus["upload_state"]));
			}
			set
			{
				
			        entityCus["upload_state"] = value;
			}
		}
		public string Category_name
		{
			get
			{			     
			        return Renrafen.CommonUtil.DataConvert.ToString((entityCus["category_name"]));
			}
			set
			{
				
			        entityCus["category_name"] = value;
			}
		}
		public string Category_name2
		{
			get
			{			     
			        return Renrafen.CommonUtil.DataConvert.ToString((entityCus["category_name2"]));
			}
			set
			{
				
			        entityCus["category_name2"] = value;
			}
		}
		public string Category_name3
		{
			get
			{			     
			        return Renrafen.CommonUtil.DataConvert.ToString((entityCus["category_name3"]));
			}
			set
			{
				
			        entityCus["category_name3"] = value;
			}
		}
		/// <summary>
		/// The key is in mixed case, unlike most keys in this class. Keep it spelled exactly as
		/// written here when changing anything.
		/// </summary>
		public int groupNum
		{
			get
			{			     
			        return Renrafen.CommonUtil.DataConvert.ToInt((entityCus["groupNum"]));
			}
			set
			{
				
			        entityCus["groupNum"] = value;
			}
		}
		/// <summary>
		/// The key is in mixed case, like "groupNum" above. Keep the spelling exactly as it is.
		/// </summary>
		public string commitId
		{
			get
			{			     
			        return Renrafen.CommonUtil.DataConvert.ToString((entityCus["commitId"]));
			}
			set
			{
				
			        entityCus["commitId"] = value;
			}
		}
		/// <summary>
		/// The property is named ErrorMsg but reads the key "errorMsg".
		/// </summary>
		public string ErrorMsg
		{
			get
			{			     
			        return Renrafen.CommonUtil.DataConvert.ToString((entityCus["errorMsg"]));
			}
			set
			{
				
			        entityCus["errorMsg"] = value;
			}
		}
		public bool IsNewLunbo
		{
			get
			{			     
			        // The stored object is converted to a bool on every read. A loaded value that
			        // is not a bool depends on DataConvert.ToBoolean for its result.
			        return Renrafen.CommonUtil.DataConvert.ToBoolean((entityCus["isNewLunbo"]));
			}
			set
			{
				
			        entityCus["isNewLunbo"] = value;
			}
		}
		public string CatchUrl
		{
			get
			{			     
			        return Renrafen.CommonUtil.DataConvert.ToString((entityCus["catchUrl"]));
			}
			set
			{
				
			        entityCus["catchUrl"] = value;
			}
		}
		public string out_goods_sn
		{
			get
			{			     
			        return Renrafen.CommonUtil.DataConvert.ToString((entityCus["out_goods_sn"]));
			}
			set
			{
				
			        entityCus["out_goods_sn"] = value;
			}
		}
		public int shelf_life
		{
			get
			{			     
			        return Renrafen.CommonUtil.DataConvert.ToInt((entityCus["shelf_life"]));
			}
			set
			{
				
			        entityCus["shelf_life"] = value;
			}
		}
		public string production_license
		{
			get
			{			     
			        return Renrafen.CommonUtil.DataConvert.ToString((entityCus["production_license"]));
			}
			set
			{
				
			        entityCus["production_license"] = value;
			}
		}
		public string production_standard_number
		{
			get
			{			     
			        return Renrafen.CommonUtil.DataConvert.ToString((entityCus["production_standard_number"]));
			}
			set
			{
				
			        entityCus["production_standard_number"] = value;
			}
		}
		public DateTime start_production_date
		{
			get
			{			     
			        // Each read converts the stored object again. The setter stores the DateTime
			        // as given.
			        return Renrafen.CommonUtil.DataConvert.ToDateTime((entityCus["start_production_date"]));
			}
			set
			{
				
			        entityCus["start_production_date"] = value;
			}
		}
		public DateTime end_production_date
		{
			get
			{			     
			        return Renrafen.CommonUtil.DataConvert.ToDateTime((entityCus["end_production_date"]));
			}
			set
			{
				
			        entityCus["end_production_date"] = value;
			}
		}
        public string templateid
        {
            get
            {
                // This property uses the key "templateidstring", not "templateid". A loaded column
                // named "templateid" is stored under that name and is not what this property
                // returns.
                return Renrafen.CommonUtil.DataConvert.ToString((entityCus["templateidstring"]));
            }
            set
            {

                entityCus["templateidstring"] = value;
            }
        }
		public string weight
		{
			get
			{			     
			        return Renrafen.CommonUtil.DataConvert.ToString((entityCus["weight"]));
			}
			set
			{
				
			        entityCus["weight"] = value;
			}
		}
        public string fabric
        {
            get
            {
                return Renrafen.CommonUtil.DataConvert.ToString((entityCus["fabric"]));
            }
            set
            {

                entityCus["fabric"] = value;
            }
        }
        public string fabric_content
        {
            get
            {
                return Renrafen.CommonUtil.DataConvert.ToString((entityCus["fabric_content"]));
            }
            set
            {

                entityCus["fabric_content"] = value;
            }
        }

        /// <summary>
        /// 最低单独购买价格
        /// </summary>
        public string minSinglePrice
        {
            get
            {
                // The lowest and highest single and team prices are all strings. Comparing them as
                // numbers needs parsing first.
                return Renrafen.CommonUtil.DataConvert.ToString((entityCus["minSinglePrice"]));
            }
            set
            {

                entityCus["minSinglePrice"] = value;
            }
        }
        /// <summary>
        /// 最高单独购买价格
        /// </summary>
        public string maxSinglePrice
        {
            get
            {
                return Renrafen.CommonUtil.DataConvert.ToString((entityCus["maxSinglePrice"]));
            }
            set
            {
                entityCus["maxSinglePrice"] = value;
            }
        }
        /// <summary>
        /// 最低团购价
        /// </summary>
        public string minTeamPrice
        {
            get
            {
                return Renrafen.CommonUtil.DataConvert.ToString((entityCus["minTeamPrice"]));
            }
            set
            {
                entityCus["minTeamPrice"] = value;
            }
        }
        /// <summary>
        /// 最高团购价
        /// </summary>
        public string maxTeamPrice
        {
            get
            {
                return Renrafen.CommonUtil.DataConvert.ToString((entityCus["maxTeamPrice"]));
            }
            set
            {
                entityCus["maxTeamPrice"] = value;
            }
        }
        /// <summary>
        /// 发布图片
        /// </summary>
        public string picPath
        {
            get
            {
                return Renrafen.CommonUtil.DataConvert.ToString((entityCus["picPath"]));
            }
            set
            {
                entityCus["picPath"] = value;
            }
        }
        /// <summary>
        /// 创建日期
        /// </summary>
        public DateTime uploadTime
        {
            get
            {
                // Each read converts the stored object to a DateTime. The setter stores the
                // DateTime as given.
                return Renrafen.CommonUtil.DataConvert.ToDateTime((entityCus["uploadTime"]));
            }
            set
            {
                entityCus["uploadTime"] = value;
            }
        }
		public string Is_folt
		{
			get
			{			     
			        return Renrafen.CommonUtil.DataConvert.ToString((entityCus["is_folt"]));
			}
			set
			{
				
			        entityCus["is_folt"] = value;
			}
		}
		public string SecondHand
		{
			get
			{			     
			        return Renrafen.CommonUtil.DataConvert.ToString((entityCus["secondHand"]));
			}
			set
			{
				
			        entityCus["secondHand"] = value;
			}
		}
        /// <summary>
        /// 推送线上商品建本地是否来自店管家
        /// </summary>
        public string isFromSSFX
        {
            get
            {
                return Renrafen.CommonUtil.DataConvert.ToString((entityCus["isFromSSFX"]));
            }
            set
            {
                entityCus["isFromSSFX"] = value;
            }
        }
		public int SysId
		{
			get
			{			     
			        // The key "SysId" starts with a capital letter, while ShopId uses the
			        // lowercase key "shopid". Each key must be spelled exactly as written.
			        return Renrafen.CommonUtil.DataConvert.ToInt((entityCus["SysId"]));
			}
			set
			{
				
			        entityCus["SysId"] = value;
			}
		}
        public string fromItemKey
        {
            get
            {
                return Renrafen.CommonUtil.DataConvert.ToString((entityCus["fromItemKey"]));
            }
            set
            {

                entityCus["fromItemKey"] = value;
            }
        }
        public string fromItemName
        {
            get
            {
                return Renrafen.CommonUtil.DataConvert.ToString((entityCus["fromItemName"]));
            }
            set
            {

                entityCus["fromItemName"] = value;
            }
        }
        public string fromItemPicUrl
        {
            get
            {
                return Renrafen.CommonUtil.DataConvert.ToString((entityCus["fromItemPicUrl"]));
            }
            set
            {

                entityCus["fromItemPicUrl"] = value;
            }
        }
        public string fromItemNum
        {
            get
            {
                return Renrafen.CommonUtil.DataConvert.ToString((entityCus["fromItemNum"]));
            }
            set
            {

                entityCus["fromItemNum"] = value;
            }
        }
        public string fromItemSaleState
        {
            get
            {
                return Renrafen.CommonUtil.DataConvert.ToString((entityCus["fromItemSaleState"]));
            }
            set
            {

                entityCus["fromItemSaleState"] = value;
            }
        }
        /// <summary>
        /// 原价
        /// </summary>
        public string OldPrice
        {
            get
            {
                // The property is OldPrice but the key is "oldPrice". PostFee below uses "postFee"
                // in the same way.
                return Renrafen.CommonUtil.DataConvert.ToString((entityCus["oldPrice"]));
            }
            set
            {
                entityCus["oldPrice"] = value;
            }
        }
        /// <summary>
        /// 运费
        /// </summary>
        public string PostFee
        {
            get
            {
                return Renrafen.CommonUtil.DataConvert.ToString((entityCus["postFee"]));
            }
            set
            {
                entityCus["postFee"] = value;
            }
        }

        public string quan_guo_lian_bao
        {
            get
            {
                return Renrafen.CommonUtil.DataConvert.ToString((entityCus["quan_guo_lian_bao"]));
            }
            set
            {
                entityCus["quan_guo_lian_bao"] = value;
            }
        }

        public string zhi_huan_bu_xiu
        {
            get
            {
                return Renrafen.CommonUtil.DataConvert.ToString((entityCus["zhi_huan_bu_xiu"]));
            }
            set
            {
                entityCus["zhi_huan_bu_xiu"] = value;
            }
        }

        /// <summary>
        /// 视频
        /// </summary>
        public string Video
        {
            get
            {
                return Renrafen.CommonUtil.DataConvert.ToString((entityCus["video"]));
            }
            set
            {
                entityCus["video"] = value;
            }
        }
  
        /// <summary>
        /// fileId
        /// </summary>
        public string FileId
        {
            get
            {
                return Renrafen.CommonUtil.DataConvert.ToString((entityCus["fileId"]));
            }
            set
            {
                entityCus["fileId"] = value;
            }
        }
        /// <summary>
        /// 原产地
        /// </summary>
        public string OriginCountryId
        {
            get
            {
                return Renrafen.CommonUtil.DataConvert.ToString((entityCus["originCountryId"]));
            }
            set
            {
                entityCus["originCountryId"] = value;
            }
        }
        /// <summary>
        /// 使用版本
        /// </summary>
        public string Edition
        {
            get
            {
                // "Edition" and "DeliveryType" are capitalized keys, unlike the lowercase keys
                // around them.
                return Renrafen.CommonUtil.DataConvert.ToString((entityCus["Edition"]));
            }
            set
            {
                entityCus["Edition"] = value;
            }
        }
        /// <summary>
        /// 物流类型
        /// </summary>
        public string DeliveryType
        {
            get
            {
                return Renrafen.CommonUtil.DataConvert.ToString((entityCus["DeliveryType"]));
            }
            set
            {
                entityCus["DeliveryType"] = value;
            }
        }
        /// <summary>
        /// 坏果包赔
        /// </summary>
        public string BadFruitClaim
        {
            get
            {
                // The key "bad_fruit_claim" does not follow the property name BadFruitClaim.
                // Change the property and the key together, or reads lose their value.
                return Renrafen.CommonUtil.DataConvert.ToString((entityCus["bad_fruit_claim"]));
            }
            set
            {
                entityCus["bad_fruit_claim"] = value;
            }
        }
		#endregion

		/// <summary>
		/// 属性复制
		/// </summary>
		public Sp_pddItem Clone()
		{
			// The constructor's own store is replaced by the cloned store on the next line.
			Sp_pddItem cloneEntity = new Sp_pddItem();
			cloneEntity.entityCus = entityCus.Clone();
			return cloneEntity;
		}

		/// <summary>
		/// 按照指定字符连接各实体类的某个属性值，如将对象列表的Id属性连接“1,2,3”
		/// </summary>		
		public static string ConnectValuesWithChar(IList<Sp_pddItem> list,
			string fieldName, char connectChar, Renrafen.CommonUtil.WrapCharType wrapCharType, bool trim)
		{
			// A null or empty list returns null, never an empty string.
			if (list == null || list.Count <= 0)
			{
				return null;
			}

			IList<Renrafen.CommonUtil.EntityCustom> customList = new List<Renrafen.CommonUtil.EntityCustom>();
			for (int i = 0; i < list.Count; i++)
			{
				// A null element in the list throws a NullReferenceException here.
				customList.Add(list[i].EntityCustom);
			}

			return Renrafen.CommonUtil.ValuesConnectUtil.ConnectValuesWithChar(customList, 
				fieldName, connectChar,wrapCharType, trim);
		}

		/// <summary>
		/// 按照指定字符连接各实体类的某个属性值，如将对象列表的Id属性连接“1,2,3”
		/// </summary>		
		public static string ConnectValuesWithChar(IList<Sp_pddItem> list,
			string fieldName, Renrafen.CommonUtil.WrapCharType wrapCharType, bool trim)
		{
			// The separator is fixed to ',', so ids 1, 2 and 3 give "1,2,3" before wrapping.
			return ConnectValuesWithChar(list, fieldName, ',', wrapCharType, trim);
		}

		/// <summary>
		/// 将DataTable转换为实体列表
		/// </summary>
		/// <param name="dt">数据源</param>
		/// <returns>返回实体类型的列表</returns>
		public static IList<Sp_pddItem> TransDataTableToEntityList(DataTable dt)
		{
			IList<Sp_pddItem> list = new List<Sp_pddItem>();
			Sp_pddItem info = null;
			// A null table throws here. A table with no rows gives an empty list.
			for (int i = 0; i < dt.Rows.Count; i++)
			{  
				 // A new entity is made for each row, so list items never share a store.
				 info = new Sp_pddItem();
				 foreach (DataColumn column in dt.Columns)
				 {
					// Columns are copied by their own names. For the templateid property the
					// column must be named "templateidstring", or that property does not see the
					// value.
					info.EntityCustom.SetValue(column.ColumnName, dt.Rows[i][column]);
				 }                                  
				 list.Add(info);
			}
			return list;
		}      
	}
}
