using System;
using Renrafen.CommonUtil;

namespace Renrafen.ToolBox.DbEntity
{
	public class Cp_Brand:BaseEntity
	{
		/// <summary>
		///Cp_Brand Constructor
		///</summary>
		public Cp_Brand()
		{
			this.entityCus=new EntityCustom("cp_Brand");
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

		public long Pid
		{
			get
			{ 
				return DataConvert.ToLong(entityCus["pid"]);
			}
			set
			{
				entityCus["pid"]=value;
			}
		}

		public string Pname
		{
			get
			{ 
				return DataConvert.ToString(entityCus["pname"]);
			}
			set
			{
				entityCus["pname"]=value;
			}
		}

		public long Vid
		{
			get
			{ 
				return DataConvert.ToLong(entityCus["vid"]);
			}
			set
			{
				entityCus["vid"]=value;
			}
		}

		public string Vname
		{
			get
			{ 
				return DataConvert.ToString(entityCus["vname"]);
			}
			set
			{
				entityCus["vname"]=value;
			}
		}

		public string BrandCode
		{
			get
			{ 
				return DataConvert.ToString(entityCus["brandcode"]);
			}
			set
			{
				entityCus["brandcode"]=value;
			}
		}

		public string CategoryCode
		{
			get
			{ 
				return DataConvert.ToString(entityCus["categorycode"]);
			}
			set
			{
				entityCus["categorycode"]=value;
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
