using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace jalrero.PDDZhuliItem.DbEntity
{
	/// <summary>
	///  实体类Sp_property 。(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	public class Sp_property:Renrafen.CommonUtil.BaseEntity
	{
		#region ====构造函数====
		/// <summary>
		/// This is the only state of the entity. All properties below read and write this keyed
		/// store.
		/// </summary>
		private Renrafen.CommonUtil.EntityCustom entityCus = null; 

		/// <summary>
		/// 构造函数
		/// </summary>
		public Sp_property()
		{
			// The store is created with the table name given here.
			entityCus = new Renrafen.CommonUtil.EntityCustom("sp_property");    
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
			        // Each read converts the stored object again, so a loaded value and a set
			        // value both come back as an int.
			        return Renrafen.CommonUtil.DataConvert.ToInt((entityCus["id"]));
			}
			set
			{
				
			        entityCus["id"] = value;
			}
		}
		public string Propertyid
		{
			get
			{			     
			        return Renrafen.CommonUtil.DataConvert.ToString((entityCus["propertyid"]));
			}
			set
			{
				
			        entityCus["propertyid"] = value;
			}
		}
		public string Name_alias
		{
			get
			{			     
			        return Renrafen.CommonUtil.DataConvert.ToString((entityCus["name_alias"]));
			}
			set
			{
				
			        entityCus["name_alias"] = value;
			}
		}
		public string Pid
		{
			get
			{			     
			        // Pid is a string, while Id and Itemid are ints. Matching Pid against numbers
			        // needs parsing first.
			        return Renrafen.CommonUtil.DataConvert.ToString((entityCus["pid"]));
			}
			set
			{
				
			        entityCus["pid"] = value;
			}
		}
		public string Input_type
		{
			get
			{			     
			        return Renrafen.CommonUtil.DataConvert.ToString((entityCus["input_type"]));
			}
			set
			{
				
			        entityCus["input_type"] = value;
			}
		}
		public string Value_format
		{
			get
			{			     
			        return Renrafen.CommonUtil.DataConvert.ToString((entityCus["value_format"]));
			}
			set
			{
				
			        entityCus["value_format"] = value;
			}
		}
		public string Template_module_id
		{
			get
			{			     
			        return Renrafen.CommonUtil.DataConvert.ToString((entityCus["template_module_id"]));
			}
			set
			{
				
			        entityCus["template_module_id"] = value;
			}
		}
		public string Template_pid
		{
			get
			{			     
			        return Renrafen.CommonUtil.DataConvert.ToString((entityCus["template_pid"]));
			}
			set
			{
				
			        entityCus["template_pid"] = value;
			}
		}
		public string Value
		{
			get
			{			     
			        // Here "value" is the column key, not a keyword. In the setter below, the
			        // quoted "value" is the key and the bare value is the assigned argument.
			        return Renrafen.CommonUtil.DataConvert.ToString((entityCus["value"]));
			}
			set
			{
				
			        entityCus["value"] = value;
			}
		}
		public string Value_unit
		{
			get
			{			     
			        return Renrafen.CommonUtil.DataConvert.ToString((entityCus["value_unit"]));
			}
			set
			{
				
			        entityCus["value_unit"] = value;
			}
		}
		public string Vid
		{
			get
			{			     
			        // Vid is stored as text, like Pid, so any numeric use needs parsing first.
			        return Renrafen.CommonUtil.DataConvert.ToString((entityCus["vid"]));
			}
			set
			{
				
			        entityCus["vid"] = value;
			}
		}
		public int Itemid
		{
			get
			{			     
			        // Itemid is the only int besides Id here. Every other field comes back as a
			        // string.
			        return Renrafen.CommonUtil.DataConvert.ToInt((entityCus["itemid"]));
			}
			set
			{
				
			        entityCus["itemid"] = value;
			}
		}
		public string Remark1
		{
			get
			{			     
			        return Renrafen.CommonUtil.DataConvert.ToString((entityCus["remark1"]));
			}
			set
			{
				
			        entityCus["remark1"] = value;
			}
		}
		public string Remark2
		{
			get
			{			     
			        return Renrafen.CommonUtil.DataConvert.ToString((entityCus["remark2"]));
			}
			set
			{
				
			        entityCus["remark2"] = value;
			}
		}
		public string Remark3
		{
			get
			{			     
			        return Renrafen.CommonUtil.DataConvert.ToString((entityCus["remark3"]));
			}
			set
			{
				
			        entityCus["remark3"] = value;
			}
		}
		#endregion

		/// <summary>
		/// 属性复制
		/// </summary>
		public Sp_property Clone()
		{
			// The constructor's own store is dropped. The cloned store replaces it on the next
			// line, so only the clone's values stay.
			Sp_property cloneEntity = new Sp_property();
			cloneEntity.entityCus = entityCus.Clone();
			return cloneEntity;
		}

		/// <summary>
		/// 按照指定字符连接各实体类的某个属性值，如将对象列表的Id属性连接“1,2,3”
		/// </summary>		
		public static string ConnectValuesWithChar(IList<Sp_property> list,
			string fieldName, char connectChar, Renrafen.CommonUtil.WrapCharType wrapCharType, bool trim)
		{
			// A null list and an empty list both return null. Callers must check for null before
			// splitting or joining the result.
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
		public static string ConnectValuesWithChar(IList<Sp_property> list,
			string fieldName, Renrafen.CommonUtil.WrapCharType wrapCharType, bool trim)
		{
			// Uses ',' as the separator. For example, ids 4, 5 and 6 become "4,5,6" before
			// wrapping.
			return ConnectValuesWithChar(list, fieldName, ',', wrapCharType, trim);
		}

		/// <summary>
		/// 将DataTable转换为实体列表
		/// </summary>
		/// <param name="dt">数据源</param>
		/// <returns>返回实体类型的列表</returns>
		public static IList<Sp_property> TransDataTableToEntityList(DataTable dt)
		{
			IList<Sp_property> list = new List<Sp_property>();
			Sp_property info = null;
			// A null table throws here. A table with no rows gives an empty list, never null.
			for (int i = 0; i < dt.Rows.Count; i++)
			{  
				 // A new entity is made for each row, so no two rows share one store.
				 info = new Sp_property();
				 foreach (DataColumn column in dt.Columns)
				 {
					// Every column is copied under its own name, even when no property reads it.
					// Remark1 to Remark3 only show values whose columns are named "remark1" to
					// "remark3".
					info.EntityCustom.SetValue(column.ColumnName, dt.Rows[i][column]);
				 }                                  
				 list.Add(info);
			}
			return list;
		}      
	}
}
