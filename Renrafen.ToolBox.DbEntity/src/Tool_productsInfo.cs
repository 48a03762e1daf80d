using System;
using System.Collections.Generic;
using System.Data;
using Renrafen.CommonUtil;

namespace Renrafen.ToolBox.DbEntity
{
	public class Tool_productsInfo:BaseEntity
	{
		/// <summary>
		///Tool_productsInfo Constructor
		///</summary>
		public Tool_productsInfo()
		{
			this.entityCus=new EntityCustom("tool_productsInfo");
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

		public string Code
		{
			get
			{ 
				return DataConvert.ToString(entityCus["code"]);
			}
			set
			{
				entityCus["code"]=value;
			}
		}

		public string Name
		{
			get
			{ 
				return DataConvert.ToString(entityCus["name"]);
			}
			set
			{
				entityCus["name"]=value;
			}
		}

		public int Types
		{
			get
			{ 
				return DataConvert.ToInt(entityCus["types"]);
			}
			set
			{
				entityCus["types"]=value;
			}
		}

		public int Chargemode
		{
			get
			{ 
				return DataConvert.ToInt(entityCus["chargemode"]);
			}
			set
			{
				entityCus["chargemode"]=value;
			}
		}

		public string Company
		{
			get
			{ 
				return DataConvert.ToString(entityCus["company"]);
			}
			set
			{
				entityCus["company"]=value;
			}
		}

		public int Del
		{
			get
			{ 
				return DataConvert.ToInt(entityCus["del"]);
			}
			set
			{
				entityCus["del"]=value;
			}
		}

		public string Description
		{
			get
			{ 
				return DataConvert.ToString(entityCus["description"]);
			}
			set
			{
				entityCus["description"]=value;
			}
		}

		public string Summary
		{
			get
			{ 
				return DataConvert.ToString(entityCus["summary"]);
			}
			set
			{
				entityCus["summary"]=value;
			}
		}

		public string IndexUrl
		{
			get
			{ 
				return DataConvert.ToString(entityCus["indexurl"]);
			}
			set
			{
				entityCus["indexurl"]=value;
			}
		}

		public byte[] Pic
		{
			get
			{ 
				return entityCus["pic"] as byte[];
			}
			set
			{
				entityCus["pic"]=value;
			}
		}

		public bool Ispub
		{
			get
			{ 
				return DataConvert.ToBoolean(entityCus["ispub"]);
			}
			set
			{
				entityCus["ispub"]=value;
			}
		}

		public bool Isrecommend
		{
			get
			{ 
				return DataConvert.ToBoolean(entityCus["isrecommend"]);
			}
			set
			{
				entityCus["isrecommend"]=value;
			}
		}

		public string Newver
		{
			get
			{ 
				return DataConvert.ToString(entityCus["newver"]);
			}
			set
			{
				entityCus["newver"]=value;
			}
		}

		public DateTime Pubtime
		{
			get
			{ 
				return DataConvert.ToDateTime(entityCus["pubtime"]);
			}
			set
			{
				entityCus["pubtime"]=value;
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

		public int Usecount
		{
			get
			{ 
				return DataConvert.ToInt(entityCus["usecount"]);
			}
			set
			{
				entityCus["usecount"]=value;
			}
		}
		#endregion

		public static IList<Tool_productsInfo> TransDataTableToEntityList(DataTable table)
		{
			return TransDataRows<Tool_productsInfo>(table, table == null ? null : table.Rows);
		}
	}
}
