// Stand-in for the Taobao TOP SDK: its domain types, only those that the repo names, with the members that its callers use.
using System.Collections.Generic;

namespace Top.Api.Domain
{
	public class AfterSale
	{
		public long AfterSaleId { get; set; }
		public string AfterSaleName { get; set; }
	}

	public class ArticleUserSubscribe
	{
		public string ItemCode { get; set; }
		public string Deadline { get; set; }
	}

	public class Brand
	{
		public long Pid { get; set; }
		public long Vid { get; set; }
		public string PropName { get; set; }
		public string Name { get; set; }
	}

	public class DeliveryTemplate
	{
		public long TemplateId { get; set; }
		public string Name { get; set; }
		public string Supports { get; set; }
	}

	public class Item
	{
		public long NumIid { get; set; }
		public string OuterId { get; set; }
		public string Title { get; set; }
	}

	public class LoginUser
	{
		public long UserId { get; set; }
		public string Nick { get; set; }
		public string UserType { get; set; }
	}

	public class PictureCategory
	{
		public long PictureCategoryId { get; set; }
		public long ParentId { get; set; }
		public string PictureCategoryName { get; set; }
	}

	public class SellerAuthorize
	{
		public List<Brand> Brands { get; set; }
	}

	public class SellerCat
	{
		public long Cid { get; set; }
		public long ParentCid { get; set; }
		public string Name { get; set; }
	}

	public class Sku
	{
		public long SkuId { get; set; }
		public long Quantity { get; set; }
		public string Price { get; set; }
		public string Properties { get; set; }
		public string PropertiesName { get; set; }
		public string Created { get; set; }
		public string Modified { get; set; }
	}

	public class User
	{
		public long UserId { get; set; }
		public string Nick { get; set; }
		public string Type { get; set; }
		public UserCredit SellerCredit { get; set; }
	}

	public class UserCredit
	{
		public long Level { get; set; }
	}
}
