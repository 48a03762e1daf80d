using System;
using Renrafen.CommonUtil;

namespace Renrafen.ToolBox.DbEntity
{
	public class Pic_directory:BaseEntity
	{
		/// <summary>
		///Pic_directory Constructor
		///</summary>
		public Pic_directory()
		{
			this.entityCus=new EntityCustom("pic_directory");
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

		public int Sysid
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

		public string Username
		{
			get
			{ 
				return DataConvert.ToString(entityCus["username"]);
			}
			set
			{
				entityCus["username"]=value;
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
