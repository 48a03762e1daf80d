using System;
using Renrafen.CommonUtil;

namespace Renrafen.ToolBox.DbEntity
{
	public class Amazon_browseNode:BaseEntity
	{
		/// <summary>
		///Amazon_browseNode Constructor
		///</summary>
		public Amazon_browseNode()
		{
			this.entityCus=new EntityCustom("amazon_browseNode");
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
