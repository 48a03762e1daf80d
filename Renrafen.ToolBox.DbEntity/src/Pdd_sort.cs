using System;
using Renrafen.CommonUtil;

namespace Renrafen.ToolBox.DbEntity
{
	public class Pdd_sort:BaseEntity
	{
		/// <summary>
		///Pdd_sort Constructor
		///</summary>
		public Pdd_sort()
		{
			this.entityCus=new EntityCustom("pdd_sort");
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

		public long Cat_id
		{
			get
			{ 
				return DataConvert.ToLong(entityCus["cat_id"]);
			}
			set
			{
				entityCus["cat_id"]=value;
			}
		}

		public string Cat_name
		{
			get
			{ 
				return DataConvert.ToString(entityCus["cat_name"]);
			}
			set
			{
				entityCus["cat_name"]=value;
			}
		}

		public long Parent_cat_id
		{
			get
			{ 
				return DataConvert.ToLong(entityCus["parent_cat_id"]);
			}
			set
			{
				entityCus["parent_cat_id"]=value;
			}
		}

		public int Level
		{
			get
			{ 
				return DataConvert.ToInt(entityCus["level"]);
			}
			set
			{
				entityCus["level"]=value;
			}
		}

		public int Isdelete
		{
			get
			{ 
				return DataConvert.ToInt(entityCus["isdelete"]);
			}
			set
			{
				entityCus["isdelete"]=value;
			}
		}

		public DateTime Crtdate
		{
			get
			{ 
				return DataConvert.ToDateTime(entityCus["crtdate"]);
			}
			set
			{
				entityCus["crtdate"]=value;
			}
		}

		public DateTime Modifydate
		{
			get
			{ 
				return DataConvert.ToDateTime(entityCus["modifydate"]);
			}
			set
			{
				entityCus["modifydate"]=value;
			}
		}
		#endregion
	}
}
