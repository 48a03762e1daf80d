using System;
using Renrafen.CommonUtil;

namespace Renrafen.ToolBox.DbEntity
{
	public class Sys_userPropertyNameRel:BaseEntity
	{
		/// <summary>
		///Sys_userPropertyNameRel Constructor
		///</summary>
		public Sys_userPropertyNameRel()
		{
			this.entityCus=new EntityCustom("sys_userPropertyNameRel");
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

		public string Proname1
		{
			get
			{ 
				return DataConvert.ToString(entityCus["proname1"]);
			}
			set
			{
				entityCus["proname1"]=value;
			}
		}

		public string Proname2
		{
			get
			{ 
				return DataConvert.ToString(entityCus["proname2"]);
			}
			set
			{
				entityCus["proname2"]=value;
			}
		}

		public int Checkstate
		{
			get
			{ 
				return DataConvert.ToInt(entityCus["checkstate"]);
			}
			set
			{
				entityCus["checkstate"]=value;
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

		public string Uploaduser
		{
			get
			{ 
				return DataConvert.ToString(entityCus["uploaduser"]);
			}
			set
			{
				entityCus["uploaduser"]=value;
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
