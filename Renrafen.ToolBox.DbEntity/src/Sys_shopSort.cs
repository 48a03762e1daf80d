using System;
using Renrafen.CommonUtil;

namespace Renrafen.ToolBox.DbEntity
{
	public class Sys_shopSort:BaseEntity
	{
		/// <summary>
		///Sys_shopSort Constructor
		///</summary>
		public Sys_shopSort()
		{
			this.entityCus=new EntityCustom("sys_shopSort");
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

		public string Apikey
		{
			get
			{ 
				return DataConvert.ToString(entityCus["apikey"]);
			}
			set
			{
				entityCus["apikey"]=value;
			}
		}

		public string Keyinshop
		{
			get
			{ 
				return DataConvert.ToString(entityCus["keyinshop"]);
			}
			set
			{
				entityCus["keyinshop"]=value;
			}
		}

		public string Parent
		{
			get
			{ 
				return DataConvert.ToString(entityCus["parent"]);
			}
			set
			{
				entityCus["parent"]=value;
			}
		}

		public int Parentid
		{
			get
			{ 
				return DataConvert.ToInt(entityCus["parentid"]);
			}
			set
			{
				entityCus["parentid"]=value;
			}
		}

		public string Path
		{
			get
			{ 
				return DataConvert.ToString(entityCus["path"]);
			}
			set
			{
				entityCus["path"]=value;
			}
		}

		public int Sortlevels
		{
			get
			{ 
				return DataConvert.ToInt(entityCus["sortlevels"]);
			}
			set
			{
				entityCus["sortlevels"]=value;
			}
		}

		public string Sortname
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

		public int Isupload
		{
			get
			{ 
				return DataConvert.ToInt(entityCus["isupload"]);
			}
			set
			{
				entityCus["isupload"]=value;
			}
		}

		public int Synchstate
		{
			get
			{ 
				return DataConvert.ToInt(entityCus["synchstate"]);
			}
			set
			{
				entityCus["synchstate"]=value;
			}
		}

		public string Uploadfailmsg
		{
			get
			{ 
				return DataConvert.ToString(entityCus["uploadfailmsg"]);
			}
			set
			{
				entityCus["uploadfailmsg"]=value;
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
