using System;
using System.Collections.Generic;
using System.Data;
using Renrafen.CommonUtil;

namespace jalrero.PDDZhuliItem.DbEntity
{
	/// <summary>
	/// Row entity for the "bill_orderProduct" table. Every property reads and writes a named slot
	/// in the wrapped EntityCustom, so the key strings must match the table's column names.
	/// </summary>
	public class Bill_orderProduct:BaseEntity
	{
		/// <summary>
		///Bill_orderProduct Constructor
		///</summary>
		public Bill_orderProduct()
		{
			// Each instance gets its own EntityCustom bound to the table name; Clone relies on
			// replacing this object after construction.
			this.entityCus=new EntityCustom("bill_orderProduct");
		}
		
		private EntityCustom entityCus;
		/// <summary>
		/// Exposed so the static helpers and the base type can reach the raw column values.
		/// </summary>
		public override EntityCustom EntityCustom
		{
			get 
			{
				return this.entityCus;
			}
		}
	
		#region Properties
		public int Id
		{
			get
			{ 
				// Values go through DataConvert on every read, so a missing or DBNull column comes
				// back as whatever DataConvert gives for it, not as an exception from a cast.
				return DataConvert.ToInt(entityCus["id"]);
			}
			set
			{
				entityCus["id"]=value;
			}
		}

		public int Bill_order_id
		{
			get
			{ 
				return DataConvert.ToInt(entityCus["bill_order_id"]);
			}
			set
			{
				entityCus["bill_order_id"]=value;
			}
		}

		public string Ordercode
		{
			get
			{ 
				return DataConvert.ToString(entityCus["ordercode"]);
			}
			set
			{
				entityCus["ordercode"]=value;
			}
		}

		public string Ids
		{
			get
			{ 
				return DataConvert.ToString(entityCus["ids"]);
			}
			set
			{
				entityCus["ids"]=value;
			}
		}

		public string ChildOrderCode
		{
			get
			{ 
				// The key stays all lower case even though the property name is mixed case; it has
				// to match the column name the DataTable loader writes.
				return DataConvert.ToString(entityCus["childordercode"]);
			}
			set
			{
				entityCus["childordercode"]=value;
			}
		}

		public string Productname
		{
			get
			{ 
				return DataConvert.ToString(entityCus["productname"]);
			}
			set
			{
				entityCus["productname"]=value;
			}
		}

		public string Productonlinekey
		{
			get
			{ 
				return DataConvert.ToString(entityCus["productonlinekey"]);
			}
			set
			{
				entityCus["productonlinekey"]=value;
			}
		}

		public string Productsellproperty
		{
			get
			{ 
				return DataConvert.ToString(entityCus["productsellproperty"]);
			}
			set
			{
				entityCus["productsellproperty"]=value;
			}
		}

		public string Photo
		{
			get
			{ 
				return DataConvert.ToString(entityCus["photo"]);
			}
			set
			{
				entityCus["photo"]=value;
			}
		}

		public int Productstate
		{
			get
			{ 
				return DataConvert.ToInt(entityCus["productstate"]);
			}
			set
			{
				entityCus["productstate"]=value;
			}
		}

		/// <summary>
		/// Price, Adjustfee, Totalprice and Pricing are separate columns; the setters never derive
		/// one from another.
		/// </summary>
		public decimal Price
		{
			get
			{ 
				return DataConvert.ToDecimal(entityCus["price"]);
			}
			set
			{
				entityCus["price"]=value;
			}
		}

		public int Nums
		{
			get
			{ 
				return DataConvert.ToInt(entityCus["nums"]);
			}
			set
			{
				entityCus["nums"]=value;
			}
		}

		public decimal Adjustfee
		{
			get
			{ 
				return DataConvert.ToDecimal(entityCus["adjustfee"]);
			}
			set
			{
				entityCus["adjustfee"]=value;
			}
		}

		public decimal Totalprice
		{
			get
			{ 
				return DataConvert.ToDecimal(entityCus["totalprice"]);
			}
			set
			{
				entityCus["totalprice"]=value;
			}
		}

		public DateTime Modifytime
		{
			get
			{ 
				return DataConvert.ToDateTime(entityCus["modifytime"]);
			}
			set
			{
				entityCus["modifytime"]=value;
			}
		}

		public string Shorttitle
		{
			get
			{ 
				return DataConvert.ToString(entityCus["shorttitle"]);
			}
			set
			{
				entityCus["shorttitle"]=value;
			}
		}

		public string Outercode
		{
			get
			{ 
				return DataConvert.ToString(entityCus["outercode"]);
			}
			set
			{
				entityCus["outercode"]=value;
			}
		}

		public string Skuonlinekey
		{
			get
			{ 
				return DataConvert.ToString(entityCus["skuonlinekey"]);
			}
			set
			{
				entityCus["skuonlinekey"]=value;
			}
		}

		public string Skuoutercode
		{
			get
			{ 
				return DataConvert.ToString(entityCus["skuoutercode"]);
			}
			set
			{
				entityCus["skuoutercode"]=value;
			}
		}

		public string Publish
		{
			get
			{ 
				return DataConvert.ToString(entityCus["publish"]);
			}
			set
			{
				entityCus["publish"]=value;
			}
		}

		public decimal Pricing
		{
			get
			{ 
				return DataConvert.ToDecimal(entityCus["pricing"]);
			}
			set
			{
				entityCus["pricing"]=value;
			}
		}

		public int Refundstate
		{
			get
			{ 
				return DataConvert.ToInt(entityCus["refundstate"]);
			}
			set
			{
				entityCus["refundstate"]=value;
			}
		}

		public DateTime Refundtime
		{
			get
			{ 
				return DataConvert.ToDateTime(entityCus["refundtime"]);
			}
			set
			{
				entityCus["refundtime"]=value;
			}
		}

		public string Refundremark
		{
			get
			{ 
				return DataConvert.ToString(entityCus["refundremark"]);
			}
			set
			{
				entityCus["refundremark"]=value;
			}
		}

		public int Shopid
		{
			get
			{ 
				return DataConvert.ToInt(entityCus["shopid"]);
			}
			set
			{
				entityCus["shopid"]=value;
			}
		}

		#endregion

		#region Clone 克隆
		/// <summary>
		/// The copy gets a cloned EntityCustom, so later edits to either entity don't show up in
		/// the other.
		/// </summary>
		public Bill_orderProduct Clone()
		{
			Bill_orderProduct entity=new Bill_orderProduct();
			// Swaps out the EntityCustom made by the constructor for a clone of this one.
			entity.entityCus=this.entityCus.Clone();
			return entity;
		}
		#endregion

		#region Static Common Methods 静态通用方法
    	#region List Sub Items Values 列表子项值连接
    	/// <summary>
    	/// 列表子项值连接
    	/// </summary>
    	/// <param name="list"></param>
    	/// <param name="fieldName"></param>
    	/// <param name="connectChar"></param>
    	/// <param name="wrapCharType"></param>
    	/// <param name="trim"></param>
    	/// <returns></returns>
    	public static string ConnectValuesWithChar(IList<Bill_orderProduct> list,string fieldName,char connectChar,WrapCharType wrapCharType,bool trim)
    	{
    	    // A null or empty list gives null rather than an empty string.
    	    if(list==null||list.Count<=0) return null;
    	    // The shared connect utility works on EntityCustom values, so the entities are
    	    // unwrapped in list order first.
    	    IList<EntityCustom> entityCusList=new List<EntityCustom>();
    	    for(int i=0;i<list.Count;i++)
    	    {
    	        entityCusList.Add(list[i].EntityCustom);
    	    }
    	    return Renrafen.CommonUtil.ValuesConnectUtil.ConnectValuesWithChar(entityCusList,fieldName,connectChar,wrapCharType,trim);
    	}
    	/// <summary>
    	/// Shortcut that uses a comma as the separator.
    	/// </summary>
    	public static string ConnectValuesWithChar(IList<Bill_orderProduct> list,string fieldName,WrapCharType wrapCharType,bool trim)
    	{
    		return ConnectValuesWithChar(list,fieldName,',',wrapCharType,trim);
    	}
    	#endregion
    	#region Transfer DataTable To EntityCustomList 把DataTable转化为EntityCustomList
    	/// <summary>
    	/// 把DataTable转化为EntityCustomList
    	/// </summary>
    	/// <param name="dt"></param>
    	/// <returns></returns>
    	public static IList<Bill_orderProduct> TransDataTableToEntityList(DataTable dt)
    	{
    		// An empty table gives an empty list, never null; dt itself must not be null.
    		IList<Bill_orderProduct> list=new List<Bill_orderProduct>();
    		Bill_orderProduct one=null;
    		for(int i=0;i<dt.Rows.Count;i++)
    		{
    			// A new entity per row, so rows never share an EntityCustom.
    			one=new Bill_orderProduct();
    			// Every column is copied under its own name, including columns with no matching
    			// property; such values are only reachable through EntityCustom.
    			foreach(DataColumn dc in dt.Columns)
    			{
    				one.EntityCustom.SetValue(dc.ColumnName,dt.Rows[i][dc]);
    			}
    			list.Add(one);
    		}
    		return list;
    	}
    	#endregion
		#endregion
	}
}
