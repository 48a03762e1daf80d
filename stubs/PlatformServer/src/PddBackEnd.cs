// Pinduoduo merchant back end stand-in (mms.pinduoduo.com, re-rooted by 020's ApiConfig at PddBackEnd): the sign-in that
// gives the cookie, and the cookie calls of 020 that the tools make (goods on/off sale, the delete check and the delete,
// the cost templates); under PddMobile, the category limits of the mobile site (mobile.yangkeduo.com).
using System;
using System.Collections.Specialized;
using Newtonsoft.Json.Linq;

namespace PlatformServer
{
	public partial class Program
	{
		const string CookieName = "PASS_ID";

		static string BackEndError(string code, string message)
		{
			return new JObject { ["success"] = false, ["error_code"] = code, ["error_msg"] = message, ["errorCode"] = code, ["errorMsg"] = message }.ToString();
		}

		static string BackEndOk(JToken result)
		{
			return new JObject { ["success"] = true, ["result"] = result }.ToString();
		}

		/// <summary>cookie 里 PASS_ID 所登录的店铺</summary>
		string CookieMall(string cookie)
		{
			foreach (string part in cookie.Split(';'))
			{
				string[] kv = part.Trim().Split(new[] { '=' }, 2);
				if (kv[0] == CookieName && kv.Length > 1)
				{
					JObject session = Find(Load("sessions.json"), "pass_id", kv[1]);
					if (session != null)
						return (string)session["owner_id"];
				}
			}
			return null;
		}

		string PddBackEnd(Call call)
		{
			NameValueCollection form = call.Form;
			if (call.Path == "/janus/api/auth")
			{
				JObject account = null;
				foreach (JObject a in Load("accounts.json"))
					if ((string)a["platform"] == "pdd" && (string)a["owner_name"] == form["username"] && (string)a["password"] == form["password"])
						account = a;
				if (account == null)
					return BackEndError("1000", "账号或密码错误");
				JArray sessions = Load("sessions.json");
				string passId = NewKey();
				sessions.Add(new JObject { ["pass_id"] = passId, ["owner_id"] = account["owner_id"] });
				Save("sessions.json", sessions);
				call.SetCookie = CookieName + "=" + passId + "; path=/";
				return new JObject { ["success"] = true, ["userInfo"] = new JObject { ["id"] = account["owner_id"], ["username"] = account["owner_name"], ["mallId"] = account["owner_id"], ["password_status"] = 1 } }.ToString();
			}
			string mallId = CookieMall(call.Cookie);
			if (mallId == null)
				return BackEndError("43001", "会话已过期，请重新登录");
			if (!string.IsNullOrEmpty(form["mall_id"]) && form["mall_id"] != mallId)
				return BackEndError("43002", "店铺与登录的账号不符");
			string url = Uri.UnescapeDataString(call.Url.PathAndQuery);
			if (call.Path.StartsWith("/proxy/api/pop/entry") || call.Path == "/mangkhut/mms/recentOrderList")
			{
				// 上下架：020 的 OffSaleRequest 以 DELISTING_GOODS 下架，OnSaleRequest 以此地址的 productIds 上架
				string goodsId = form["goods_id"] ?? form["productIds"];
				JArray goodsList = Load("goods.json");
				JObject goods = Find(goodsList, "goods_id", goodsId);
				if (goods == null || (string)goods["owner_id"] != mallId)
					return BackEndError("2000", "商品不存在：" + goodsId);
				goods["is_onsale"] = url.Contains("DELISTING_GOODS") ? 0 : 1;
				Save("goods.json", goodsList);
				return BackEndOk(goodsId);
			}
			if (call.Path == "/proxy/api/api/alexa/mall/" + mallId + "/rule/getPromotionMallLimit")
			{
				// 类目的发布限制（食品类目要填保质期、生产许可证等）：rule_limits.json 里的类目，其余类目没有限制
				JObject limit = Find(Load("rule_limits.json"), "cat_id", form["catId"]);
				return new JObject { ["data"] = limit ?? new JObject() }.ToString();
			}
			switch (call.Path)
			{
				case "/mangkhut/ajax/account/exist_opration/del":
					// 删除商品前的权限检查：登录的账号可以删除本店商品
					return BackEndOk(mallId);
				case "/plateau/delete":
					JArray goodsList = Load("goods.json");
					JObject goods = Find(goodsList, "goods_id", form["goods_id"]);
					if (goods == null || (string)goods["owner_id"] != mallId)
						return BackEndError("2000", "商品不存在：" + form["goods_id"]);
					goodsList.Remove(goods);
					Save("goods.json", goodsList);
					return BackEndOk(form["goods_id"]);
				case "/glide/mms/costTemplate/list":
				case "/keimeng/mms/costTemplate/list":
					JArray list = new JArray();
					JArray templates = Select(Load("logistics_templates.json"), "owner_id", mallId);
					foreach (JObject t in Page(templates, form["pageNo"], form["pageSize"]))
						list.Add(new JObject { ["costTemplateId"] = t["template_id"], ["costTemplateName"] = t["template_name"], ["costType"] = t["cost_type"] });
					return new JObject { ["success"] = true, ["result"] = new JObject { ["total"] = templates.Count, ["list"] = list } }.ToString();
			}
			return null;
		}
	}
}
