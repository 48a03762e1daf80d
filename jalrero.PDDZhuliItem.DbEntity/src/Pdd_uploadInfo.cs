using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace jalrero.PDDZhuliItem.DbEntity
{
	/// <summary>
	///  实体类Pdd_uploadInfo 。(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	public class Pdd_uploadInfo:Renrafen.CommonUtil.BaseEntity
	{
		#region ====构造函数====
		/// <summary>
		/// This is the only state of the entity. Every property is a keyed read or write on this
		/// store.
		/// </summary>
		private Renrafen.CommonUtil.EntityCustom entityCus = null; 

		/// <summary>
		/// 构造函数
		/// </summary>
		public Pdd_uploadInfo()
		{
			// The store is created with the table name given here.
			entityCus = new Renrafen.CommonUtil.EntityCustom("pdd_uploadInfo");    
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
		public int Shopid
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
		public string Sysid
		{
			get
			{			     
			        return Renrafen.CommonUtil.DataConvert.ToString((entityCus["sysid"]));
			}
			set
			{
				
			        entityCus["sysid"] = value;
			}
		}
		public string Itemonlinekey
		{
			get
			{			     
			        return Renrafen.CommonUtil.DataConvert.ToString((entityCus["itemonlinekey"]));
			}
			set
			{
				
			        entityCus["itemonlinekey"] = value;
			}
		}
		public DateTime Modifytime
		{
			get
			{			     
			        // Each read converts the stored object again. The setter stores the DateTime
			        // as given and does not convert it.
			        return Renrafen.CommonUtil.DataConvert.ToDateTime((entityCus["modifytime"]));
			}
			set
			{
				
			        entityCus["modifytime"] = value;
			}
		}
		#endregion

		/// <summary>
		/// 属性复制
		/// </summary>
		public Pdd_uploadInfo Clone()
		{
			// The constructor's own store is dropped. The cloned store replaces it on the next
			// line.
			Pdd_uploadInfo cloneEntity = new Pdd_uploadInfo();
			cloneEntity.entityCus = entityCus.Clone();
			return cloneEntity;
		}

		/// <summary>
		/// 按照指定字符连接各实体类的某个属性值，如将对象列表的Id属性连接“1,2,3”
		/// </summary>		
		public static string ConnectValuesWithChar(IList<Pdd_uploadInfo> list,
			string fieldName, char connectChar, Renrafen.CommonUtil.WrapCharType wrapCharType, bool trim)
		{
			// A null list and an empty list both return null. An empty string is never returned.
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
		public static string ConnectValuesWithChar(IList<Pdd_uploadInfo> list,
			string fieldName, Renrafen.CommonUtil.WrapCharType wrapCharType, bool trim)
		{
			// Passes ',' as the separator, so three ids come out like "1,2,3" before wrapping.
			return ConnectValuesWithChar(list, fieldName, ',', wrapCharType, trim);
		}

		/// <summary>
		/// 将DataTable转换为实体列表
		/// </summary>
		/// <param name="dt">数据源</param>
		/// <returns>返回实体类型的列表</returns>
		public static IList<Pdd_uploadInfo> TransDataTableToEntityList(DataTable dt)
		{
			IList<Pdd_uploadInfo> list = new List<Pdd_uploadInfo>();
			Pdd_uploadInfo info = null;
			// A null table throws here. A table with no rows gives an empty list.
			for (int i = 0; i < dt.Rows.Count; i++)
			{  
				 // A new entity is made on each pass, so every list item has its own store.
				 info = new Pdd_uploadInfo();
				 foreach (DataColumn column in dt.Columns)
				 {
					// Columns are copied by name with no filtering. Extra columns stay in the
					// store even when no property reads them.
					info.EntityCustom.SetValue(column.ColumnName, dt.Rows[i][column]);
				 }                                  
				 list.Add(info);
			}
			return list;
		}      
	}
}
