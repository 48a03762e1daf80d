using System;
using Renrafen.CommonUtil;

namespace Renrafen.ToolBox.DbEntity
{
	public class Sp_sysSortLog:BaseEntity
	{
		/// <summary>
		///Sp_sysSortLog Constructor
		///</summary>
		public Sp_sysSortLog()
		{
			this.entityCus=new EntityCustom("sp_sysSortLog");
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
		#endregion
	}
}
