using System;
using Renrafen.CommonUtil;

namespace Renrafen.ToolBox.DbEntity
{
	public class Sys_pictureCategory:BaseEntity
	{
		/// <summary>
		///Sys_pictureCategory Constructor
		///</summary>
		public Sys_pictureCategory()
		{
			this.entityCus=new EntityCustom("sys_pictureCategory");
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

		public string Categoryid
		{
			get
			{ 
				return DataConvert.ToString(entityCus["categoryid"]);
			}
			set
			{
				entityCus["categoryid"]=value;
			}
		}

		public string Categoryname
		{
			get
			{ 
				return DataConvert.ToString(entityCus["categoryname"]);
			}
			set
			{
				entityCus["categoryname"]=value;
			}
		}

		public string Categoryparentid
		{
			get
			{ 
				return DataConvert.ToString(entityCus["categoryparentid"]);
			}
			set
			{
				entityCus["categoryparentid"]=value;
			}
		}

		public int Photospacetype
		{
			get
			{ 
				return DataConvert.ToInt(entityCus["photospacetype"]);
			}
			set
			{
				entityCus["photospacetype"]=value;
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
		#endregion
	}
}
