using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace jalrero.PDDZhuliItem.DbEntity
{
	/// <summary>
	///  实体类Sp_img 。(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	public class Sp_img:Renrafen.CommonUtil.BaseEntity
	{
		#region ====构造函数====
		/// <summary>
		/// This is the only state of the entity. Every property reads or writes this keyed store.
		/// </summary>
		private Renrafen.CommonUtil.EntityCustom entityCus = null; 

		/// <summary>
		/// 构造函数
		/// </summary>
		public Sp_img()
		{
			// The store is created with the table name given here.
			entityCus = new Renrafen.CommonUtil.EntityCustom("sp_img");    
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

		public int Itemid
		{
			get
			{			     
			        // Each read converts the stored object again, so a loaded value and a set
			        // value both come back as an int.
			        return Renrafen.CommonUtil.DataConvert.ToInt((entityCus["itemid"]));
			}
			set
			{
				
			        entityCus["itemid"] = value;
			}
		}
		/// <summary>
		/// 图片网址
		/// </summary>
		public string Url
		{
			get
			{			     
			        return Renrafen.CommonUtil.DataConvert.ToString((entityCus["url"]));
			}
			set
			{
				
			        entityCus["url"] = value;
			}
		}
		/// <summary>
		/// 图片的宽度
		/// </summary>
		public int Width
		{
			get
			{			     
			        return Renrafen.CommonUtil.DataConvert.ToInt((entityCus["width"]));
			}
			set
			{
				
			        entityCus["width"] = value;
			}
		}
		/// <summary>
		/// 图片的高度
		/// </summary>
		public int Height
		{
			get
			{			     
			        return Renrafen.CommonUtil.DataConvert.ToInt((entityCus["height"]));
			}
			set
			{
				
			        entityCus["height"] = value;
			}
		}
		/// <summary>
		/// 图片类型标识
		/// </summary>
		public string Type
		{
			get
			{			     
			        // Type is a string here, while Pdd_template.Type is an int.
			        return Renrafen.CommonUtil.DataConvert.ToString((entityCus["type"]));
			}
			set
			{
				
			        entityCus["type"] = value;
			}
		}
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
		/// <summary>
		/// 显示顺序
		/// </summary>
		public int Priority
		{
			get
			{			     
			        // Priority is only stored. Nothing in this class sorts images by it.
			        return Renrafen.CommonUtil.DataConvert.ToInt((entityCus["priority"]));
			}
			set
			{
				
			        entityCus["priority"] = value;
			}
		}
		#endregion

		/// <summary>
		/// 属性复制
		/// </summary>
		public Sp_img Clone()
		{
			// The constructor's own store is dropped. Only the cloned store stays with the copy.
			Sp_img cloneEntity = new Sp_img();
			cloneEntity.entityCus = entityCus.Clone();
			return cloneEntity;
		}

		/// <summary>
		/// 按照指定字符连接各实体类的某个属性值，如将对象列表的Id属性连接“1,2,3”
		/// </summary>		
		public static string ConnectValuesWithChar(IList<Sp_img> list,
			string fieldName, char connectChar, Renrafen.CommonUtil.WrapCharType wrapCharType, bool trim)
		{
			// A null or empty list returns null, so callers must check for null before using the
			// result.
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
		public static string ConnectValuesWithChar(IList<Sp_img> list,
			string fieldName, Renrafen.CommonUtil.WrapCharType wrapCharType, bool trim)
		{
			// Uses ',' as the separator, so ids 1, 2 and 3 join as "1,2,3" before wrapping.
			return ConnectValuesWithChar(list, fieldName, ',', wrapCharType, trim);
		}

		/// <summary>
		/// 将DataTable转换为实体列表
		/// </summary>
		/// <param name="dt">数据源</param>
		/// <returns>返回实体类型的列表</returns>
		public static IList<Sp_img> TransDataTableToEntityList(DataTable dt)
		{
			IList<Sp_img> list = new List<Sp_img>();
			Sp_img info = null;
			// A null table throws here. A table with no rows gives an empty list, never null.
			for (int i = 0; i < dt.Rows.Count; i++)
			{  
				 // A new entity is made for each row, so no two items share a store.
				 info = new Sp_img();
				 foreach (DataColumn column in dt.Columns)
				 {
					// Every column is copied under its own name. A column whose name differs from
					// a property key is kept in the store but never read through that property.
					info.EntityCustom.SetValue(column.ColumnName, dt.Rows[i][column]);
				 }                                  
				 list.Add(info);
			}
			return list;
		}      
	}
}
