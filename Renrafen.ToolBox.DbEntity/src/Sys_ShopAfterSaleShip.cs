using System;
using Renrafen.CommonUtil;

namespace Renrafen.ToolBox.DbEntity
{
	public class Sys_ShopAfterSaleShip:BaseEntity
	{
		/// <summary>
		///Sys_ShopAfterSaleShip Constructor
		///</summary>
		public Sys_ShopAfterSaleShip()
		{
			this.entityCus=new EntityCustom("sys_ShopAfterSaleShip");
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
