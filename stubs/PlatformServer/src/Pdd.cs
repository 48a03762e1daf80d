// Pinduoduo open platform stand-in: the gateway /api/router (methods named by type=, signed as TELBEVEL signs:
// MD5(secret + the parameters sorted by name + secret), upper case), OAuth (authorize page, codes, pdd.pop.auth.token.*
// and /oauth/token) and the goods, pictures, categories, templates, CPS units and VAS orders of each mall.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace PlatformServer
{
	public partial class Program
	{
		const long AccessTokenSeconds = 86400;
		const long RefreshTokenSeconds = 30 * 86400;
		const long CodeSeconds = 600;

		/// <summary>公共参数，不是业务字段</summary>
		static readonly HashSet<string> CommonParameters = new HashSet<string> { "access_token", "type", "method", "data_type", "client_id", "timestamp", "sign", "version" };

		static string PddError(int code, string message)
		{
			return new JObject { ["error_response"] = new JObject { ["error_code"] = code, ["error_msg"] = message, ["sub_code"] = "", ["sub_msg"] = "", ["request_id"] = Guid.NewGuid().ToString("N") } }.ToString();
		}

		static string PddReply(string root, JToken value)
		{
			return new JObject { [root] = value }.ToString();
		}

		/// <summary>签名：所有非空参数（sign 除外）按名排序，名和值相连，前后加密钥，MD5 大写；020 的请求有按序数排的，也有按区域规则排的，两种都认</summary>
		static bool SignMatches(NameValueCollection form, string secret)
		{
			string sign = form["sign"];
			if (string.IsNullOrEmpty(sign))
				return false;
			List<string> keys = new List<string>();
			foreach (string key in form.AllKeys)
				if (key != "sign" && !string.IsNullOrEmpty(form[key]))
					keys.Add(key);
			keys.Sort(StringComparer.Ordinal);
			if (string.Equals(Md5Sign(form, keys, secret), sign, StringComparison.OrdinalIgnoreCase))
				return true;
			keys.Sort((a, b) => a.CompareTo(b));
			return string.Equals(Md5Sign(form, keys, secret), sign, StringComparison.OrdinalIgnoreCase);
		}

		static string Md5Sign(NameValueCollection form, List<string> keys, string secret)
		{
			StringBuilder s = new StringBuilder(secret);
			foreach (string key in keys)
				s.Append(key).Append(form[key]);
			s.Append(secret);
			using (MD5 md5 = MD5.Create())
				return BitConverter.ToString(md5.ComputeHash(Encoding.UTF8.GetBytes(s.ToString()))).Replace("-", "");
		}

		/// <summary>开放平台网关</summary>
		string PddGateway(NameValueCollection form)
		{
			// pdd.goods.file.info.get 以 type=pdd 发送，接口名在 method
			string method = form["type"] == "pdd" ? form["method"] : form["type"];
			JArray apps = Load("apps.json");
			JArray tokens = Load("tokens.json");
			JObject token = Find(tokens, "access_token", form["access_token"]);
			JObject app = Find(apps, "client_id", form["client_id"]) ?? (token == null ? null : Find(apps, "client_id", (string)token["client_id"]));
			if (app == null)
				return string.IsNullOrEmpty(form["client_id"]) ? PddError(10019, "access_token不存在") : PddError(10016, "client_id不存在");
			if (!SignMatches(form, (string)app["client_secret"] ?? ""))
				return PddError(10017, "签名错误");
			if (method == "pdd.pop.auth.token.create")
			{
				JObject created = TokenFromCode(form["code"], (string)app["client_id"]);
				return created == null ? PddError(10000, "code不存在或已失效") : PddReply("pop_auth_token_create_response", TokenReply(created));
			}
			if (method == "pdd.pop.auth.token.refresh")
			{
				JObject refreshed = RefreshToken(form["refresh_token"]);
				return refreshed == null ? PddError(10000, "refresh_token不存在或已过期") : PddReply("pop_auth_token_refresh_response", TokenReply(refreshed));
			}
			if (token != null && (long)token["expires_at"] < UnixNow())
				return PddError(10019, "access_token已过期");
			// 令牌须是拼多多店铺的
			if (TokenAccount(form["access_token"], "pdd") == null)
				return PddError(10019, "access_token不存在");
			string mallId = (string)token["owner_id"];
			string reply = PddGoods(method, form, mallId) ?? PddMall(method, form, mallId);
			return reply ?? PddError(10001, "type不存在：" + method);
		}

		/// <summary>以授权码换令牌：码只用一次，十分钟内有效</summary>
		JObject TokenFromCode(string code, string clientId)
		{
			JArray codes = Load("codes.json");
			JObject grant = Find(codes, "code", code);
			if (grant == null || (bool)grant["used"] || (long)grant["expires_at"] < UnixNow())
				return null;
			grant["used"] = true;
			Save("codes.json", codes);
			JArray tokens = Load("tokens.json");
			JObject token = new JObject { ["owner_id"] = grant["owner_id"], ["owner_name"] = grant["owner_name"], ["client_id"] = clientId };
			NewTokenKeys(token);
			tokens.Add(token);
			Save("tokens.json", tokens);
			return token;
		}

		/// <summary>刷新：换一对新令牌，旧的 access_token 作废</summary>
		JObject RefreshToken(string refreshToken)
		{
			JArray tokens = Load("tokens.json");
			JObject token = Find(tokens, "refresh_token", refreshToken);
			if (token == null || (long)token["refresh_expires_at"] < UnixNow())
				return null;
			NewTokenKeys(token);
			Save("tokens.json", tokens);
			return token;
		}

		void NewTokenKeys(JObject token)
		{
			token["access_token"] = NewKey();
			token["refresh_token"] = NewKey();
			token["expires_at"] = UnixNow() + AccessTokenSeconds;
			token["refresh_expires_at"] = UnixNow() + RefreshTokenSeconds;
		}

		static JObject TokenReply(JObject token)
		{
			return new JObject
			{
				["access_token"] = token["access_token"],
				["expires_at"] = token["expires_at"],
				["expires_in"] = AccessTokenSeconds,
				["refresh_token"] = token["refresh_token"],
				["refresh_token_expires_at"] = token["refresh_expires_at"],
				["refresh_token_expires_in"] = RefreshTokenSeconds,
				["owner_id"] = token["owner_id"],
				["owner_name"] = token["owner_name"],
				["scope"] = new JArray("pdd.goods.add", "pdd.goods.list.get")
			};
		}

		/// <summary>/oauth/token：grant_type 为 authorization_code（code）或 refresh_token，以应用的 client_secret 认证</summary>
		string OAuthToken(NameValueCollection form)
		{
			JObject app = Find(Load("apps.json"), "client_id", form["client_id"]);
			if (app == null || (string)app["client_secret"] != (form["client_secret"] ?? ""))
				return PddError(10016, "client_id或client_secret错误");
			JObject token = form["grant_type"] == "refresh_token" ? RefreshToken(form["refresh_token"]) : TokenFromCode(form["code"], (string)app["client_id"]);
			return token == null ? PddError(10000, "授权码或refresh_token无效") : TokenReply(token).ToString();
		}

		/// <summary>授权页（开放平台的 authorize、商家后台的 open.html、淘宝的授权页）：以平台账号和密码登录后发授权码，转到 redirect_uri；
		/// 没有 redirect_uri 时转到 /callback，那里显示可复制的授权链接</summary>
		string AuthorizePage(Call call, out string location)
		{
			location = null;
			NameValueCollection form = call.Form;
			if (call.Path == "/callback")
			{
				// 淘宝店铺的授权码即会话（taobao:top_session=…），拼多多的是整个链接（带 code 和 owner_name）
				string paste = form["top_session"] != null ? "taobao:top_session=" + form["top_session"] : call.Url.ToString();
				return "<html><body><p>授权成功，请复制以下授权码：</p><textarea cols=\"100\" rows=\"4\">" + Html(paste) + "</textarea></body></html>";
			}
			JObject app = Find(Load("apps.json"), "client_id", form["client_id"]);
			if (app == null)
				return "<html><body><p>client_id不存在：" + Html(form["client_id"]) + "</p></body></html>";
			string message = "";
			if (call.HttpMethod == "POST")
			{
				JObject account = null;
				foreach (JObject a in Load("accounts.json"))
					if ((string)a["platform"] == (string)app["platform"] && (string)a["owner_name"] == form["owner_name"] && (string)a["password"] == form["password"])
						account = a;
				string redirect = string.IsNullOrEmpty(form["redirect_uri"]) ? call.Url.GetLeftPart(UriPartial.Authority) + "/callback" : form["redirect_uri"];
				redirect += (redirect.Contains("?") ? "&" : "?") + "state=" + Uri.EscapeDataString(form["state"] ?? "");
				if (account != null && (string)app["platform"] == "taobao")
				{
					JObject session = TaobaoSession(account, (string)app["client_id"]);
					location = redirect + "&top_session=" + session["access_token"] + "&taobao_user_nick=" + Uri.EscapeDataString((string)account["owner_name"]) + "&taobao_user_id=" + account["owner_id"]
						+ "&expires_in=" + AccessTokenSeconds + "&refresh_token_valid_period=" + RefreshTokenSeconds;
					return "";
				}
				if (account != null)
				{
					JArray codes = Load("codes.json");
					string code = NewKey();
					codes.Add(new JObject { ["code"] = code, ["owner_id"] = account["owner_id"], ["owner_name"] = account["owner_name"], ["client_id"] = app["client_id"], ["expires_at"] = UnixNow() + CodeSeconds, ["used"] = false });
					Save("codes.json", codes);
					location = redirect + "&code=" + code + "&owner_name=" + Uri.EscapeDataString((string)account["owner_name"]);
					return "";
				}
				message = "<p>账号或密码错误</p>";
			}
			return "<html><head><meta charset=\"utf-8\"><title>店铺授权</title></head><body><h3>授权 " + Html((string)app["name"]) + " 访问您的店铺</h3>" + message +
				"<form method=\"post\" action=\"" + Html(call.Url.PathAndQuery) + "\">账号 <input name=\"owner_name\"> 密码 <input name=\"password\" type=\"password\"> <input type=\"submit\" value=\"授权并登录\"></form></body></html>";
		}

		/// <summary>商品：新增、列表、详情、更新、上下架、库存、外部商品关联</summary>
		string PddGoods(string method, NameValueCollection form, string mallId)
		{
			JArray goodsList = Load("goods.json");
			string goodsId = (form["goods_id"] ?? form["pdd_goods_id"] ?? "").Trim('[', ']');
			JObject goods = Find(goodsList, "goods_id", goodsId);
			if (goods != null && (string)goods["owner_id"] != mallId)
				goods = null;
			// 带 goods_id 的提交是编辑
			if (method == "pdd.goods.edit.goods.commit" && !string.IsNullOrEmpty(goodsId))
				method = "pdd.goods.information.update";
			switch (method)
			{
				case "pdd.goods.add":
				case "pdd.goods.edit.goods.commit":
					if (string.IsNullOrEmpty(form["goods_name"]))
						return PddError(10000, "goods_name不能为空");
					goods = new JObject { ["goods_id"] = NextId(goodsList, "goods_id", 100000001).ToString(), ["owner_id"] = mallId, ["is_onsale"] = 1, ["created_at"] = UnixNow() };
					SetGoodsFields(goods, form);
					goodsList.Add(goods);
					Save("goods.json", goodsList);
					JObject added = new JObject { ["goods_id"] = goods["goods_id"], ["goods_commit_id"] = goods["goods_commit_id"] };
					return PddReply(method == "pdd.goods.add" ? "goods_add_response" : "goods_update_response", added);
				case "pdd.goods.list.get":
					JArray page = new JArray();
					int total = 0;
					int pageNo = Math.Max(1, ToInt(form["page"], 1));
					int pageSize = Math.Max(1, ToInt(form["page_size"] ?? form["pageSize"], 100));
					string onsale = form["is_onsale"] ?? form["isOnsale"];
					string outerId = form["outer_id"] ?? form["outerID"];
					string name = form["goods_name"] ?? form["goodsName"];
					foreach (JObject g in goodsList)
					{
						if ((string)g["owner_id"] != mallId || (!string.IsNullOrEmpty(onsale) && (string)g["is_onsale"] != onsale)
							|| (!string.IsNullOrEmpty(outerId) && (string)g["outer_goods_id"] != outerId) || (!string.IsNullOrEmpty(name) && ((string)g["goods_name"]).IndexOf(name) < 0))
							continue;
						if (total++ >= (pageNo - 1) * pageSize && page.Count < pageSize)
							page.Add(GoodsView(g));
					}
					return PddReply("goods_list_get_response", new JObject { ["goods_list"] = page, ["total_count"] = total });
			}
			if (!IsGoodsMethod(method))
				return null;
			if (goods == null)
				return PddError(10000, string.IsNullOrEmpty(goodsId) ? "goods_id不能为空" : "商品不存在：" + goodsId);
			switch (method)
			{
				case "pdd.goods.detail.get":
				case "pdd.goods.zs.unit.generate":
					// 020 的 pddGoodsDetailGetRequest 以 pdd.goods.zs.unit.generate 取商品详情
					return PddReply("goods_detail_get_response", GoodsView(goods));
				case "pdd.goods.information.get":
					return PddReply("goods_info_get_response", new JObject { ["goods_info"] = GoodsView(goods) });
				case "pdd.goods.information.update":
					SetGoodsFields(goods, form);
					Save("goods.json", goodsList);
					return PddReply("goods_update_response", new JObject { ["is_success"] = true, ["goods_id"] = goods["goods_id"], ["goods_commit_id"] = goods["goods_commit_id"] });
				case "pdd.goods.sale.status.set":
					if (form["is_onsale"] != "0" && form["is_onsale"] != "1")
						return PddError(10000, "is_onsale只能为0或1");
					goods["is_onsale"] = int.Parse(form["is_onsale"]);
					Save("goods.json", goodsList);
					return PddReply("goods_sale_status_set_response", new JObject { ["is_success"] = true });
				case "pdd.goods.quantity.update":
					bool found = false;
					foreach (JObject sku in SkuList(goods))
						if ((string)sku["sku_id"] == form["sku_id"] || (!string.IsNullOrEmpty(form["outer_id"]) && (string)sku["outer_id"] == form["outer_id"]))
						{
							sku["quantity"] = ToInt(form["quantity"], 0);
							found = true;
						}
					if (!found)
						return PddError(10000, "sku不存在");
					Save("goods.json", goodsList);
					return PddReply("goods_quantity_update_response", new JObject { ["is_success"] = true });
				case "pdd.goods.relation.add":
					JArray relations = goods["relations"] as JArray ?? new JArray();
					relations.Add(new JObject { ["out_goods_id"] = form["outer_goods_id"], ["out_goods_platform"] = form["source_type"] });
					goods["relations"] = relations;
					Save("goods.json", goodsList);
					return PddReply("goods_relation_set_response", new JObject { ["is_success"] = true });
				case "pdd.goods.get.relation":
					return PddReply("goods_get_relation_response", goods["relations"] ?? new JArray());
			}
			return null;
		}

		static bool IsGoodsMethod(string method)
		{
			switch (method)
			{
				case "pdd.goods.detail.get":
				case "pdd.goods.zs.unit.generate":
				case "pdd.goods.information.get":
				case "pdd.goods.information.update":
				case "pdd.goods.sale.status.set":
				case "pdd.goods.quantity.update":
				case "pdd.goods.relation.add":
				case "pdd.goods.get.relation":
					return true;
			}
			return false;
		}

		/// <summary>存下业务字段（非空的）；图集、SKU 等 JSON 字段存为 JSON；每次提交有新的提交号</summary>
		void SetGoodsFields(JObject goods, NameValueCollection form)
		{
			foreach (string key in form.AllKeys)
			{
				string value = form[key];
				// 020 的有些请求把空字段也发来：空值不覆盖
				if (CommonParameters.Contains(key) || key == "goods_id" || string.IsNullOrEmpty(value))
					continue;
				string field = key == "skus_list" ? "sku_list" : key;
				goods[field] = value.StartsWith("[") || value.StartsWith("{") ? JToken.Parse(value) : value;
			}
			long skuId = (long)goods["goods_id"] * 100;
			foreach (JObject sku in SkuList(goods))
				if (sku["sku_id"] == null)
					sku["sku_id"] = ++skuId;
			goods["goods_commit_id"] = NewKey().Substring(0, 12);
			goods["updated_at"] = UnixNow();
		}

		static JArray SkuList(JObject goods)
		{
			return goods["sku_list"] as JArray ?? new JArray();
		}

		/// <summary>商品的对外视图：存下的字段，加上图集列表、总库存</summary>
		static JObject GoodsView(JObject goods)
		{
			JObject view = (JObject)goods.DeepClone();
			view.Remove("owner_id");
			view.Remove("relations");
			view["carousel_gallery_list"] = goods["carousel_gallery"] as JArray ?? new JArray();
			view["detail_gallery_list"] = goods["detail_gallery"] as JArray ?? new JArray();
			int quantity = 0;
			foreach (JObject sku in SkuList(goods))
				quantity += ToInt((string)sku["quantity"], 0);
			view["goods_quantity"] = quantity;
			return view;
		}

		static int ToInt(string s, int defaultValue)
		{
			int i;
			return int.TryParse(s, out i) ? i : defaultValue;
		}

		/// <summary>店铺：店铺信息、推广协议、类目、规格、国家、运费模板、图片和视频、推广单元、服务市场订单</summary>
		string PddMall(string method, NameValueCollection form, string mallId)
		{
			JObject account = Find(Load("accounts.json"), "owner_id", mallId);
			switch (method)
			{
				case "pdd.mall.info.get":
					return PddReply("mall_info_get_response", new JObject { ["mall_id"] = mallId, ["mall_name"] = account["mall_name"], ["logo"] = account["logo"], ["mall_desc"] = account["mall_desc"], ["merchant_type"] = account["merchant_type"] });
				case "pdd.mall.cps.protocol.status.query":
					return PddReply("mall_cps_protocol_status_query_response", new JObject { ["status"] = (bool?)account["cps_protocol"] ?? false });
				case "pdd.goods.cats.get":
				case "pdd.goods.authorization.cats":
					// 给了 parent_cat_id 时只列其子类目
					JArray cats = new JArray();
					foreach (JObject cat in Load("cats.json"))
						if (string.IsNullOrEmpty(form["parent_cat_id"]) || (string)cat["parent_cat_id"] == form["parent_cat_id"])
							cats.Add(cat);
					return PddReply(method == "pdd.goods.cats.get" ? "goods_cats_get_response" : "goods_auth_cats_get_response", new JObject { ["goods_cats_list"] = cats });
				case "pdd.goods.country.get":
					return PddReply("goods_country_get_response", new JObject { ["country_list"] = Load("countries.json") });
				case "pdd.goods.spec.get":
					return PddReply("goods_spec_get_response", new JObject { ["goods_spec_list"] = Select(Load("specs.json"), "cat_id", form["cat_id"]) });
				case "pdd.goods.spec.id.get":
					return SpecId(form);
				case "pdd.goods.cat.rule.get":
					JObject rule = Find(Load("cat_rules.json"), "cat_id", form["cat_id"]);
					return rule == null ? PddError(10000, "类目不存在：" + form["cat_id"]) : PddReply("cat_rule_get_response", rule);
				case "pdd.goods.logistics.template.get":
					JArray templates = Select(Load("logistics_templates.json"), "owner_id", mallId);
					return PddReply("goods_logistics_template_get_response", new JObject { ["total_count"] = templates.Count, ["logistics_template_list"] = Page(templates, form["page"], form["page_size"]) });
				case "pdd.goods.image.upload":
					string image = form["image"];
					if (string.IsNullOrEmpty(image))
						return PddError(10000, "image不能为空");
					return PddReply("goods_image_upload_response", new JObject { ["image_url"] = (string)StoreFile(mallId, Convert.FromBase64String(image.Substring(image.IndexOf(',') + 1)), ".jpg")["url"] });
				case "pdd.goods.video.upload":
					if (string.IsNullOrEmpty(form["file"]))
						return PddError(10000, "file不能为空");
					JObject video = StoreFile(mallId, Convert.FromBase64String(form["file"]), ".mp4");
					return PddReply("goods_video_upload_response", new JObject { ["id"] = video["file_id"], ["url"] = video["url"] });
				case "pdd.goods.file.info.get":
					JArray infos = new JArray();
					string urls = form["url_list"] ?? "";
					foreach (JObject file in Load("files.json"))
						if ((string)file["owner_id"] == mallId && urls.Contains((string)file["url"]))
							infos.Add(new JObject { ["file_id"] = file["file_id"], ["url"] = file["url"], ["status"] = 2 });
					return PddReply("goods_file_info_get_response", new JObject { ["list"] = infos });
				case "pdd.vas.order.search":
					// 服务市场订单（计费）：不带任何订单；测试自己写进数据目录 vas_orders.json 的订单，只答已到期的（付款时间+时长已过）
					JArray orders = new JArray();
					foreach (JObject order in Select(Load("vas_orders.json"), "mall_id", mallId))
						if ((long)order["pay_time"] + (long)order["time_length"] * 1000 < DateTimeOffset.UtcNow.ToUnixTimeMilliseconds())
							orders.Add(order);
					return PddReply("vas_order_search_response", new JObject { ["total"] = orders.Count, ["result"] = Page(orders, form["page"], form["page_size"]) });
			}
			return method.StartsWith("pdd.goods.cps.") ? CpsUnit(method, form, mallId) : null;
		}

		static JArray Select(JArray list, string key, string value)
		{
			JArray selected = new JArray();
			foreach (JObject item in list)
				if ((string)item[key] == value)
					selected.Add(item);
			return selected;
		}

		static JArray Page(JArray list, string page, string pageSize)
		{
			int size = Math.Max(1, ToInt(pageSize, 20));
			int from = (Math.Max(1, ToInt(page, 1)) - 1) * size;
			JArray selected = new JArray();
			for (int i = from; i < list.Count && i < from + size; i++)
				selected.Add(list[i]);
			return selected;
		}

		/// <summary>自定义规格：同一父规格下同名的规格取已有的编号，否则新建</summary>
		string SpecId(NameValueCollection form)
		{
			if (string.IsNullOrEmpty(form["parent_spec_id"]) || string.IsNullOrEmpty(form["spec_name"]))
				return PddError(10000, "parent_spec_id和spec_name不能为空");
			JArray custom = Load("custom_specs.json");
			foreach (JObject spec in Select(custom, "parent_spec_id", form["parent_spec_id"]))
				if ((string)spec["spec_name"] == form["spec_name"])
					return PddReply("goods_spec_id_get_response", spec);
			JObject created = new JObject { ["parent_spec_id"] = form["parent_spec_id"], ["spec_name"] = form["spec_name"], ["spec_id"] = NextId(custom, "spec_id", 5000001) };
			custom.Add(created);
			Save("custom_specs.json", custom);
			return PddReply("goods_spec_id_get_response", created);
		}

		/// <summary>上传的图片和视频存在数据目录的 files 下，以 /files/ 下的地址取回</summary>
		JObject StoreFile(string mallId, byte[] bytes, string extension)
		{
			JArray files = Load("files.json");
			JObject file = new JObject { ["file_id"] = NextId(files, "file_id", 1), ["owner_id"] = mallId };
			string name = DateTime.Now.ToString("yyyy-MM-dd") + "/" + NewKey() + extension;
			string path = Path.Combine(_dataDir, "files", name);
			Directory.CreateDirectory(Path.GetDirectoryName(path));
			File.WriteAllBytes(path, bytes);
			file["url"] = _root + "files/" + name;
			files.Add(file);
			Save("files.json", files);
			return file;
		}

		/// <summary>多多进宝推广：先开通全店推广，才能给商品建推广单元；客户端在返回的顶层读结果</summary>
		string CpsUnit(string method, NameValueCollection form, string mallId)
		{
			JArray units = Load("cps_units.json");
			// 店铺的推广单元（units 里的原对象：Select 的结果是副本，改了不会保存）
			Func<string, JObject> ownUnit = goodsId =>
			{
				foreach (JObject u in units)
					if ((string)u["owner_id"] == mallId && (string)u["goods_id"] == goodsId)
						return u;
				return null;
			};
			JObject mallUnit = ownUnit("0");
			switch (method)
			{
				case "pdd.goods.cps.mall.unit.create":
					int rate = ToInt(form["rate"], -1);
					if (rate < 10 || rate > 900)
						return PddError(10000, "rate须在10到900之间");
					if (mallUnit == null)
						units.Add(mallUnit = new JObject { ["owner_id"] = mallId, ["goods_id"] = "0", ["unit_id"] = NextId(units, "unit_id", 1) });
					mallUnit["rate"] = rate;
					Save("cps_units.json", units);
					return new JObject { ["is_create_success"] = true }.ToString();
				case "pdd.goods.cps.unit.create":
					JArray failed = new JArray();
					foreach (JObject wanted in JArray.Parse(form["units"] ?? "[]"))
					{
						string goodsId = (string)wanted["goods_id"];
						JObject goods = Find(Load("goods.json"), "goods_id", goodsId);
						string reason = mallUnit == null ? "未开通全店推广" : goods == null || (string)goods["owner_id"] != mallId ? "商品不存在" : ownUnit(goodsId) != null ? "推广单元已存在" : null;
						if (reason != null)
							failed.Add(new JObject { ["goods_id"] = goodsId, ["reason"] = reason });
						else
							units.Add(new JObject { ["owner_id"] = mallId, ["goods_id"] = goodsId, ["unit_id"] = NextId(units, "unit_id", 1), ["rate"] = ToInt((string)wanted["rate"], 0), ["status"] = 1 });
					}
					Save("cps_units.json", units);
					return new JObject { ["failed_vos"] = failed }.ToString();
			}
			JObject unit = string.IsNullOrEmpty(form["goods_id"]) || form["goods_id"] == "0" ? null : ownUnit(form["goods_id"]);
			if (unit == null)
				return PddError(10000, "商品没有推广单元：" + form["goods_id"]);
			switch (method)
			{
				case "pdd.goods.cps.unit.change":
					unit["rate"] = ToInt(form["rate"], (int)unit["rate"]);
					Save("cps_units.json", units);
					return new JObject { ["is_change_success"] = true }.ToString();
				case "pdd.goods.cps.unit.query":
					return new JObject { ["unit_id"] = unit["unit_id"], ["goods_id"] = unit["goods_id"], ["rate"] = unit["rate"], ["rate_to_be"] = unit["rate"], ["status"] = unit["status"], ["status_to_be"] = unit["status"] }.ToString();
			}
			return null;
		}
	}
}
