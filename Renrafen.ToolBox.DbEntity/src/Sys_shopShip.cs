using System;
using Renrafen.CommonUtil;

namespace Renrafen.ToolBox.DbEntity
{
	public class Sys_shopShip:BaseEntity
	{
		/// <summary>
		///Sys_shopShip Constructor
		///</summary>
		public Sys_shopShip()
		{
			this.entityCus=new EntityCustom("sys_shopShip");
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

		public string Keys
		{
			get
			{ 
				return DataConvert.ToString(entityCus["keys"]);
			}
			set
			{
				entityCus["keys"]=value;
			}
		}

		public string Remark
		{
			get
			{ 
				return DataConvert.ToString(entityCus["remark"]);
			}
			set
			{
				entityCus["remark"]=value;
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
