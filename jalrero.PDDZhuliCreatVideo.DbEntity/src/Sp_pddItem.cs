using System;

namespace jalrero.PDDZhuliCreatVideo.DbEntity
{
	/// <summary>
	///  实体类Sp_pddItem：店铺在拼多多上的商品（上下架、主图视频、视频审核状态、多多进宝推广、价格合规）
	/// </summary>
	public class Sp_pddItem:Renrafen.CommonUtil.BaseEntity
	{
		#region ====构造函数====
		private Renrafen.CommonUtil.EntityCustom entityCus = null; 

		/// <summary>
		/// 构造函数
		/// </summary>
		public Sp_pddItem()
		{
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
		public int Is_onsale
		{
			get
			{			     
			        return Renrafen.CommonUtil.DataConvert.ToInt((entityCus["is_onsale"]));
			}
			set
			{
				
			        entityCus["is_onsale"] = value;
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
		public string minSinglePrice
		{
			get
			{			     
			        return Renrafen.CommonUtil.DataConvert.ToString((entityCus["minSinglePrice"]));
			}
			set
			{
				
			        entityCus["minSinglePrice"] = value;
			}
		}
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
		public string VideoStatus
		{
			get
			{			     
			        return Renrafen.CommonUtil.DataConvert.ToString((entityCus["videoStatus"]));
			}
			set
			{
				
			        entityCus["videoStatus"] = value;
			}
		}
		public string Rate
		{
			get
			{			     
			        return Renrafen.CommonUtil.DataConvert.ToString((entityCus["rate"]));
			}
			set
			{
				
			        entityCus["rate"] = value;
			}
		}
		public string Rate_to_be
		{
			get
			{			     
			        return Renrafen.CommonUtil.DataConvert.ToString((entityCus["rate_to_be"]));
			}
			set
			{
				
			        entityCus["rate_to_be"] = value;
			}
		}
		public string Unit_id
		{
			get
			{			     
			        return Renrafen.CommonUtil.DataConvert.ToString((entityCus["unit_id"]));
			}
			set
			{
				
			        entityCus["unit_id"] = value;
			}
		}
		public string cpsstatus
		{
			get
			{			     
			        return Renrafen.CommonUtil.DataConvert.ToString((entityCus["cpsstatus"]));
			}
			set
			{
				
			        entityCus["cpsstatus"] = value;
			}
		}
		public string cpsstatus_to_be
		{
			get
			{			     
			        return Renrafen.CommonUtil.DataConvert.ToString((entityCus["cpsstatus_to_be"]));
			}
			set
			{
				
			        entityCus["cpsstatus_to_be"] = value;
			}
		}
		public string coupon_id
		{
			get
			{			     
			        return Renrafen.CommonUtil.DataConvert.ToString((entityCus["coupon_id"]));
			}
			set
			{
				
			        entityCus["coupon_id"] = value;
			}
		}
		public string Coupon_start_time
		{
			get
			{			     
			        return Renrafen.CommonUtil.DataConvert.ToString((entityCus["coupon_start_time"]));
			}
			set
			{
				
			        entityCus["coupon_start_time"] = value;
			}
		}
		public string Coupon_end_time
		{
			get
			{			     
			        return Renrafen.CommonUtil.DataConvert.ToString((entityCus["coupon_end_time"]));
			}
			set
			{
				
			        entityCus["coupon_end_time"] = value;
			}
		}
		public string Discount
		{
			get
			{			     
			        return Renrafen.CommonUtil.DataConvert.ToString((entityCus["discount"]));
			}
			set
			{
				
			        entityCus["discount"] = value;
			}
		}
		public string Init_quantity
		{
			get
			{			     
			        return Renrafen.CommonUtil.DataConvert.ToString((entityCus["init_quantity"]));
			}
			set
			{
				
			        entityCus["init_quantity"] = value;
			}
		}
		public string Remain_quantity
		{
			get
			{			     
			        return Renrafen.CommonUtil.DataConvert.ToString((entityCus["remain_quantity"]));
			}
			set
			{
				
			        entityCus["remain_quantity"] = value;
			}
		}
		public string RelationStatus
		{
			get
			{			     
			        return Renrafen.CommonUtil.DataConvert.ToString((entityCus["relationStatus"]));
			}
			set
			{
				
			        entityCus["relationStatus"] = value;
			}
		}
		public string UploadPrice
		{
			get
			{			     
			        return Renrafen.CommonUtil.DataConvert.ToString((entityCus["uploadPrice"]));
			}
			set
			{
				
			        entityCus["uploadPrice"] = value;
			}
		}
		public string CatchPost
		{
			get
			{			     
			        return Renrafen.CommonUtil.DataConvert.ToString((entityCus["catchPost"]));
			}
			set
			{
				
			        entityCus["catchPost"] = value;
			}
		}
		public decimal CatchPrice
		{
			get
			{			     
			        return Renrafen.CommonUtil.DataConvert.ToDecimal((entityCus["catchPrice"]));
			}
			set
			{
				
			        entityCus["catchPrice"] = value;
			}
		}
		#endregion
	}
}
