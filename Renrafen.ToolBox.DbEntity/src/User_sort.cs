using System;
using Renrafen.CommonUtil;

namespace Renrafen.ToolBox.DbEntity
{
	public class User_sort:BaseEntity
	{
		/// <summary>
		///User_sort Constructor
		///</summary>
		public User_sort()
		{
			this.entityCus=new EntityCustom("user_sort");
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

		public int ShopId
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

		public int SysId
		{
			get
			{ 
				return DataConvert.ToInt(entityCus["sysid"]);
			}
			set
			{
				entityCus["sysid"]=value;
			}
		}

		public int SortId
		{
			get
			{ 
				return DataConvert.ToInt(entityCus["sortid"]);
			}
			set
			{
				entityCus["sortid"]=value;
			}
		}

		public string SortKey
		{
			get
			{ 
				return DataConvert.ToString(entityCus["sortkey"]);
			}
			set
			{
				entityCus["sortkey"]=value;
			}
		}

		public string SortName
		{
			get
			{ 
				return DataConvert.ToString(entityCus["sortname"]);
			}
			set
			{
				entityCus["sortname"]=value;
			}
		}

		public string SortPath
		{
			get
			{ 
				return DataConvert.ToString(entityCus["sortpath"]);
			}
			set
			{
				entityCus["sortpath"]=value;
			}
		}

		public string ParentId
		{
			get
			{ 
				return DataConvert.ToString(entityCus["parentid"]);
			}
			set
			{
				entityCus["parentid"]=value;
			}
		}
		#endregion
	}
}
