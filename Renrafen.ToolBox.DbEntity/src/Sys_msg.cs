using System;
using Renrafen.CommonUtil;

namespace Renrafen.ToolBox.DbEntity
{
	public class Sys_msg:BaseEntity
	{
		/// <summary>
		///Sys_msg Constructor
		///</summary>
		public Sys_msg()
		{
			this.entityCus=new EntityCustom("sys_msg");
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

		public string Title
		{
			get
			{ 
				return DataConvert.ToString(entityCus["title"]);
			}
			set
			{
				entityCus["title"]=value;
			}
		}

		public string Content
		{
			get
			{ 
				return DataConvert.ToString(entityCus["content"]);
			}
			set
			{
				entityCus["content"]=value;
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

		public int Isdo
		{
			get
			{ 
				return DataConvert.ToInt(entityCus["isdo"]);
			}
			set
			{
				entityCus["isdo"]=value;
			}
		}

		public int Isread
		{
			get
			{ 
				return DataConvert.ToInt(entityCus["isread"]);
			}
			set
			{
				entityCus["isread"]=value;
			}
		}

		public int Isreaddel
		{
			get
			{ 
				return DataConvert.ToInt(entityCus["isreaddel"]);
			}
			set
			{
				entityCus["isreaddel"]=value;
			}
		}

		public int Issenddel
		{
			get
			{ 
				return DataConvert.ToInt(entityCus["issenddel"]);
			}
			set
			{
				entityCus["issenddel"]=value;
			}
		}

		public string Receiver
		{
			get
			{ 
				return DataConvert.ToString(entityCus["receiver"]);
			}
			set
			{
				entityCus["receiver"]=value;
			}
		}

		public int Reid
		{
			get
			{ 
				return DataConvert.ToInt(entityCus["reid"]);
			}
			set
			{
				entityCus["reid"]=value;
			}
		}

		public string Sender
		{
			get
			{ 
				return DataConvert.ToString(entityCus["sender"]);
			}
			set
			{
				entityCus["sender"]=value;
			}
		}

		public string Sendername
		{
			get
			{ 
				return DataConvert.ToString(entityCus["sendername"]);
			}
			set
			{
				entityCus["sendername"]=value;
			}
		}
		#endregion
	}
}
