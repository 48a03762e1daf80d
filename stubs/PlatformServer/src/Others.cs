// 1688 (AliGateway, /openapi), Weidian (VdianGateway, /vdian) and SSFX (SsfxGateway, /fx) stand-ins: the token of an
// authorized shop (the authorize page's code, or a refresh token), and the calls that the shop checks and the tools make,
// in the shapes the SDK stand-ins under stubs/ read. The 1688 app subscription (app.expire.get) has no order: nothing is
// bought.
using System;
using System.Collections.Specialized;
using Newtonsoft.Json.Linq;

namespace PlatformServer
{
	public partial class Program
	{
		/// <summary>令牌所属的、该平台的店铺账号；令牌无效或过期时为 null</summary>
		JObject TokenAccount(string accessToken, string platform)
		{
			JObject token = Find(Load("tokens.json"), "access_token", accessToken);
			if (token == null || (long)token["expires_at"] < UnixNow())
				return null;
			JObject account = Find(Load("accounts.json"), "owner_id", (string)token["owner_id"]);
			return account != null && (string)account["platform"] == platform ? account : null;
		}

		/// <summary>授权码或 refresh_token 换令牌（1688 的 getToken、微店的 oauth2）</summary>
		JObject GrantToken(NameValueCollection form)
		{
			return form["grant_type"] == "refresh_token" ? RefreshToken(form["refresh_token"]) : TokenFromCode(form["code"], form["client_id"] ?? form["appkey"]);
		}

		static JObject AliStatus(string code, string message)
		{
			return new JObject { ["code"] = code, ["message"] = message };
		}

		string Alibaba(Call call)
		{
			NameValueCollection form = call.Form;
			if (call.Path.Contains("system.oauth2/getToken"))
			{
				JObject token = GrantToken(form);
				if (token == null)
					return new JObject { ["error"] = "invalid_grant", ["error_description"] = "code或refresh_token无效" }.ToString();
				return new JObject { ["access_token"] = token["access_token"], ["refresh_token"] = token["refresh_token"], ["memberId"] = token["owner_id"], ["aliId"] = token["owner_id"], ["resource_owner"] = token["owner_name"], ["expires_in"] = AccessTokenSeconds }.ToString();
			}
			JObject account = TokenAccount(form["access_token"], "1688");
			if (account == null)
				return new JObject { ["status"] = AliStatus("401", "access_token无效或已过期") }.ToString();
			string memberId = (string)account["owner_id"];
			JArray offers = Load("ali_offers.json");
			JObject offer = Find(offers, "offer_id", form["offer_id"]);
			if (offer != null && (string)offer["member_id"] != memberId)
				offer = null;
			JToken result;
			switch (form["method"])
			{
				case "app.expire.get":
					// 应用订购（计费）：一律没有订单（ShopChecker 以 code 0 为答复成功）
					return new JObject { ["status"] = AliStatus("0", ""), ["responses"] = new JArray(new JObject { ["result"] = new JObject { ["isv_order_item_dtos"] = new JArray() } }) }.ToString();
				case "company.get":
					result = new JObject { ["member_id"] = memberId, ["company_name"] = account["mall_name"] };
					break;
				case "offer.getPublishOfferList":
				case "offer.getAllOfferList":
					result = new JObject { ["success"] = true, ["to_return"] = Page(Select(offers, "member_id", memberId), form["page_no"], form["page_size"]) };
					break;
				case "offer.new":
					if (string.IsNullOrEmpty(form["subject"]))
						return new JObject { ["status"] = AliStatus("400", "subject不能为空") }.ToString();
					offer = new JObject { ["offer_id"] = NextId(offers, "offer_id", 500000001), ["member_id"] = memberId, ["gmt_create"] = DateTime.Now.ToString(TimeFormat) };
					SetItemFields(offer, form);
					offers.Add(offer);
					Save("ali_offers.json", offers);
					result = new JObject { ["success"] = true, ["result"] = offer["offer_id"] };
					break;
				case "offer.get":
				case "offer.delete":
					if (offer == null)
						return new JObject { ["status"] = AliStatus("404", "产品不存在：" + form["offer_id"]) }.ToString();
					if (form["method"] == "offer.delete")
					{
						offers.Remove(offer);
						Save("ali_offers.json", offers);
					}
					result = new JObject { ["success"] = true, ["to_return"] = new JArray(offer) };
					break;
				default:
					return new JObject { ["status"] = AliStatus("404", "没有该接口：" + form["method"]) }.ToString();
			}
			return new JObject { ["status"] = AliStatus("200", ""), ["responses"] = new JArray(new JObject { ["status"] = AliStatus("200", ""), ["result"] = result }) }.ToString();
		}

		static string VdianReply(int code, string reason, JToken result)
		{
			return new JObject { ["status"] = new JObject { ["status_code"] = code, ["status_reason"] = reason }, ["result"] = result }.ToString();
		}

		string Vdian(Call call)
		{
			NameValueCollection form = call.Form;
			if (call.Path.StartsWith("/vdian/oauth2/"))
			{
				JObject token = GrantToken(form);
				return token == null ? VdianReply(10016, "code或refresh_token无效", null)
					: VdianReply(0, "", new JObject { ["access_token"] = token["access_token"], ["refresh_token"] = token["refresh_token"], ["expire_in"] = AccessTokenSeconds, ["openid"] = token["owner_id"] });
			}
			JObject account = TokenAccount(form["access_token"], "vdian");
			if (account == null)
				return VdianReply(10013, "用户登陆凭证(token)已失效", null);
			string shopId = (string)account["owner_id"];
			JArray items = Select(Load("vd_items.json"), "shop_id", shopId);
			switch (form["method"])
			{
				case "vdian.order.list1":
					// 下单或更新时间在所给区间内的订单
					JArray orders = new JArray();
					foreach (JObject order in Select(Load("vd_orders.json"), "shop_id", shopId))
					{
						DateTime added = (DateTime)order["add_time"];
						if ((form["add_start"] == null || added >= DateTime.Parse(form["add_start"])) && (form["add_end"] == null || added <= DateTime.Parse(form["add_end"])))
							orders.Add(order);
					}
					return VdianReply(0, "", new JObject { ["orders"] = Page(orders, form["page_num"], form["page_size"]), ["total_num"] = orders.Count });
				case "vdian.get.product.item.list":
					return VdianReply(0, "", new JObject { ["items"] = Page(items, form["page_num"], form["page_size"]), ["total_num"] = items.Count });
				case "vdian.get.product.item":
				case "vdian.get.item.detail":
					JObject item = Find(items, "item_id", form["item_id"]);
					if (item == null)
						return VdianReply(10004, "商品不存在：" + form["item_id"], null);
					return VdianReply(0, "", new JObject { ["product_item"] = item });
			}
			return VdianReply(10001, "没有该接口：" + form["method"], null);
		}

		/// <summary>分销平台：应用（client_id）登记的店铺</summary>
		string Ssfx(NameValueCollection form)
		{
			JArray shops = Load("ssfx_shops.json");
			switch (form["method"])
			{
				case "ssfx.item.getShopList":
					return new JObject { ["success"] = true, ["shops"] = Select(shops, "client_id", form["client_id"]) }.ToString();
				case "ssfx.item.saveShop":
					if (string.IsNullOrEmpty(form["shop_name"]))
						return new JObject { ["success"] = false, ["error_msg"] = "shop_name不能为空" }.ToString();
					JObject shop = new JObject { ["shop_id"] = NextId(shops, "shop_id", 1), ["client_id"] = form["client_id"] ?? "" };
					SetItemFields(shop, form);
					shops.Add(shop);
					Save("ssfx_shops.json", shops);
					return new JObject { ["success"] = true, ["shop_id"] = shop["shop_id"] }.ToString();
			}
			return new JObject { ["success"] = false, ["error_msg"] = "没有该接口：" + form["method"] }.ToString();
		}
	}
}
