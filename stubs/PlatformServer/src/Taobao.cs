// Taobao open platform (TOP) stand-in, reached through the vendor's TOP relay (VendorServer hands on every method but
// the time to /router/rest here, the shop's session decoded): the seller of a session, the seller's items (on sale, in
// stock, one item, added, updated, listed, delisted, deleted), the seller's shop categories, picture-space categories,
// delivery templates and after-sale services, and the service subscriptions (none: nothing is bought). Answers are in
// the shape the Top.Api client reads ({"x_response": {...}}, lists flat).
using System;
using System.Collections.Specialized;
using Newtonsoft.Json.Linq;

namespace PlatformServer
{
	public partial class Program
	{
		static string TopError(int code, string message, string subCode)
		{
			return new JObject { ["error_response"] = new JObject { ["code"] = code, ["msg"] = message, ["sub_code"] = subCode, ["sub_msg"] = message } }.ToString();
		}

		/// <summary>淘宝授权：以账号登录后直接发会话（top_session）</summary>
		JObject TaobaoSession(JObject account, string appKey)
		{
			JArray tokens = Load("tokens.json");
			JObject token = new JObject { ["owner_id"] = account["owner_id"], ["owner_name"] = account["owner_name"], ["client_id"] = appKey };
			NewTokenKeys(token);
			// 会话经转发时以十六进制传递：会话本身不是十六进制串
			token["access_token"] = "tb" + token["access_token"];
			tokens.Add(token);
			Save("tokens.json", tokens);
			return token;
		}

		string Taobao(NameValueCollection form)
		{
			string method = form["method"];
			if (method == "taobao.time.get")
				return new JObject { ["time_get_response"] = new JObject { ["time"] = DateTime.Now.ToString(TimeFormat) } }.ToString();
			JObject app = Find(Load("apps.json"), "client_id", form["app_key"]);
			if (app == null || (string)app["platform"] != "taobao")
				return TopError(29, "Invalid app Key", "isv.appkey-not-exists");
			JObject token = Find(Load("tokens.json"), "access_token", form["session"]);
			if (token == null || (string)token["client_id"] != (string)app["client_id"] || (long)token["expires_at"] < UnixNow())
				return TopError(27, "Invalid session", "invalid-sessionkey");
			string sellerId = (string)token["owner_id"];
			JObject account = Find(Load("accounts.json"), "owner_id", sellerId);
			string root = method.Substring("taobao.".Length).Replace('.', '_') + "_response";
			JArray items = Load("tb_items.json");
			JObject item = Find(items, "num_iid", form["num_iid"]);
			if (item != null && (string)item["owner_id"] != sellerId)
				item = null;
			switch (method)
			{
				case "taobao.user.seller.get":
					return PddReply(root, new JObject { ["user"] = new JObject { ["user_id"] = long.Parse(sellerId), ["nick"] = account["owner_name"], ["type"] = account["type"] ?? "C", ["seller_credit"] = new JObject { ["level"] = account["credit_level"] ?? 0 } } });
				case "taobao.items.onsale.get":
				case "taobao.items.inventory.get":
					string status = method == "taobao.items.onsale.get" ? "onsale" : "instock";
					JArray selected = new JArray();
					foreach (JObject i in Select(items, "owner_id", sellerId))
						if ((string)i["approve_status"] == status && (string.IsNullOrEmpty(form["q"]) || ((string)i["title"]).Contains(form["q"])))
							selected.Add(ItemView(i));
					return PddReply(root, new JObject { ["items"] = Page(selected, form["page_no"], form["page_size"] ?? "40"), ["total_results"] = selected.Count });
				case "taobao.item.add":
					if (string.IsNullOrEmpty(form["title"]))
						return TopError(41, "Invalid arguments:title", "isv.missing-parameter:title");
					item = new JObject { ["num_iid"] = NextId(items, "num_iid", 600000001), ["owner_id"] = sellerId, ["approve_status"] = form["approve_status"] ?? "onsale", ["created"] = DateTime.Now.ToString(TimeFormat) };
					SetItemFields(item, form);
					items.Add(item);
					Save("tb_items.json", items);
					return PddReply(root, new JObject { ["item"] = new JObject { ["num_iid"] = item["num_iid"], ["created"] = item["created"] } });
				case "taobao.sellercats.list.get":
					return PddReply(root, new JObject { ["seller_cats"] = Select(Load("tb_sellercats.json"), "nick", form["nick"] ?? (string)account["owner_name"]) });
				// 店铺基础资料：卖家的图片空间分类、运费模板、售后服务，各在自己的数据文件里
				case "taobao.picture.category.get":
					return PddReply(root, new JObject { ["picture_categories"] = Select(Load("tb_picture_categories.json"), "nick", (string)account["owner_name"]) });
				case "taobao.delivery.templates.get":
					return PddReply(root, new JObject { ["delivery_templates"] = Select(Load("tb_delivery_templates.json"), "nick", (string)account["owner_name"]) });
				case "taobao.aftersale.get":
					return PddReply(root, new JObject { ["after_sales"] = Select(Load("tb_aftersales.json"), "nick", (string)account["owner_name"]) });
				case "taobao.vas.subscribe.get":
					// 服务订购（计费）：一律未订购
					return PddReply(root, new JObject { ["article_user_subscribes"] = new JArray() });
			}
			if (!method.StartsWith("taobao.item."))
				return TopError(22, "Invalid method", "isv.invalid-method:" + method);
			if (item == null)
				return TopError(15, "Remote service error", "isv.item-not-exist:" + form["num_iid"]);
			switch (method)
			{
				case "taobao.item.seller.get":
					return PddReply(root, new JObject { ["item"] = ItemView(item) });
				case "taobao.item.update":
				case "taobao.item.update.listing":
				case "taobao.item.update.delisting":
					if (method == "taobao.item.update")
						SetItemFields(item, form);
					else
						item["approve_status"] = method.EndsWith(".listing") ? "onsale" : "instock";
					item["modified"] = DateTime.Now.ToString(TimeFormat);
					Save("tb_items.json", items);
					return PddReply(root, new JObject { ["item"] = new JObject { ["num_iid"] = item["num_iid"], ["modified"] = item["modified"] } });
				case "taobao.item.delete":
					items.Remove(item);
					Save("tb_items.json", items);
					return PddReply(root, new JObject { ["item"] = new JObject { ["num_iid"] = item["num_iid"], ["created"] = item["created"] } });
			}
			return TopError(22, "Invalid method", "isv.invalid-method:" + method);
		}

		/// <summary>各平台的系统参数，不是商品字段</summary>
		static readonly string[] SystemParameters = { "method", "app_key", "appkey", "client_id", "session", "access_token", "timestamp", "_aop_timestamp", "format", "v", "sign", "sign_method", "num_iid", "offer_id" };

		static void SetItemFields(JObject item, NameValueCollection form)
		{
			foreach (string key in form.AllKeys)
				if (Array.IndexOf(SystemParameters, key) < 0)
					item[key] = form[key];
		}

		static JObject ItemView(JObject item)
		{
			JObject view = (JObject)item.DeepClone();
			view.Remove("owner_id");
			return view;
		}
	}
}
