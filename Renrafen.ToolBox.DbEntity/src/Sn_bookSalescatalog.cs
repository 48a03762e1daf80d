using System;
using Renrafen.CommonUtil;

namespace Renrafen.ToolBox.DbEntity
{
	public class Sn_bookSalescatalog:BaseEntity
	{
		/// <summary>
		///Sn_bookSalescatalog Constructor
		///</summary>
		public Sn_bookSalescatalog()
		{
			this.entityCus=new EntityCustom("sn_bookSalescatalog");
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

		public string SalesCatalogCode
		{
			get
			{ 
				return DataConvert.ToString(entityCus["salescatalogcode"]);
			}
			set
			{
				entityCus["salescatalogcode"]=value;
			}
		}
		#endregion
	}
}
