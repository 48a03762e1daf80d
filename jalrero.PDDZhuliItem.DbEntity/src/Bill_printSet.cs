using System;
using System.Collections.Generic;
using System.Data;
using Renrafen.CommonUtil;

namespace jalrero.PDDZhuliItem.DbEntity
{
	/// <summary>
	/// Row entity for the "bill_printSet" table. Its properties are stored under lower-case column
	/// keys in the wrapped EntityCustom.
	/// </summary>
	public class Bill_printSet:BaseEntity
	{
		/// <summary>
		///Bill_printSet Constructor
		///</summary>
		public Bill_printSet()
		{
			// The table name given here ties the EntityCustom to "bill_printSet".
			this.entityCus=new EntityCustom("bill_printSet");
		}
		
		private EntityCustom entityCus;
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
				return DataConvert.ToInt(entityCus["id"]);
			}
			set
			{
				entityCus["id"]=value;
			}
		}

		public bool Usemultiprinter
		{
			get
			{ 
				// The flag is read through DataConvert.ToBoolean, so the stored column value is
				// converted on every read, not cached.
				return DataConvert.ToBoolean(entityCus["usemultiprinter"]);
			}
			set
			{
				entityCus["usemultiprinter"]=value;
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

		public string Logisticsprinters
		{
			get
			{ 
				// The printer assignment is kept as one raw string; this entity doesn't split or
				// check it.
				return DataConvert.ToString(entityCus["logisticsprinters"]);
			}
			set
			{
				entityCus["logisticsprinters"]=value;
			}
		}

		public int Defaultlogisticsid
		{
			get
			{ 
				return DataConvert.ToInt(entityCus["defaultlogisticsid"]);
			}
			set
			{
				entityCus["defaultlogisticsid"]=value;
			}
		}

		public int Defaultinvoicetmpid
		{
			get
			{ 
				return DataConvert.ToInt(entityCus["defaultinvoicetmpid"]);
			}
			set
			{
				entityCus["defaultinvoicetmpid"]=value;
			}
		}

		public string Invoicetmpprinter
		{
			get
			{ 
				return DataConvert.ToString(entityCus["invoicetmpprinter"]);
			}
			set
			{
				entityCus["invoicetmpprinter"]=value;
			}
		}

		public bool Fixlogisticsprintertotmp
		{
			get
			{ 
				return DataConvert.ToBoolean(entityCus["fixlogisticsprintertotmp"]);
			}
			set
			{
				entityCus["fixlogisticsprintertotmp"]=value;
			}
		}

		#endregion

		#region Clone 克隆
		/// <summary>
		/// Deep enough to separate the column values: the new entity gets a cloned EntityCustom,
		/// not the shared one.
		/// </summary>
		public Bill_printSet Clone()
		{
			Bill_printSet entity=new Bill_printSet();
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
    	public static string ConnectValuesWithChar(IList<Bill_printSet> list,string fieldName,char connectChar,WrapCharType wrapCharType,bool trim)
    	{
    	    // A null or empty list gives null, not an empty string.
    	    if(list==null||list.Count<=0) return null;
    	    IList<EntityCustom> entityCusList=new List<EntityCustom>();
    	    for(int i=0;i<list.Count;i++)
    	    {
    	        entityCusList.Add(list[i].EntityCustom);
    	    }
    	    return Renrafen.CommonUtil.ValuesConnectUtil.ConnectValuesWithChar(entityCusList,fieldName,connectChar,wrapCharType,trim);
    	}
    	/// <summary>
    	/// Same as the full overload with ',' as the separator.
    	/// </summary>
    	public static string ConnectValuesWithChar(IList<Bill_printSet> list,string fieldName,WrapCharType wrapCharType,bool trim)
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
    	public static IList<Bill_printSet> TransDataTableToEntityList(DataTable dt)
    	{
    		// An empty table gives an empty list; dt must not be null.
    		IList<Bill_printSet> list=new List<Bill_printSet>();
    		Bill_printSet one=null;
    		for(int i=0;i<dt.Rows.Count;i++)
    		{
    			one=new Bill_printSet();
    			foreach(DataColumn dc in dt.Columns)
    			{
    				// Column names are used as keys unchanged, so they must match the keys the
    				// properties read.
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
