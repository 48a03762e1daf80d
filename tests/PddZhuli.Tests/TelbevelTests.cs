using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Text;
using System.Threading.Tasks;
using TELBEVEL;
using TELBEVEL.Request;
using TELBEVEL.Response;
using Xunit;

namespace PddZhuli.Tests
{
    public class TelbevelTests
    {
        // the gateway checks the sign the way Pinduoduo does: MD5(secret + sorted name/value pairs + secret), upper case
        private static string Serve(string json, Action<IDictionary<string, string>> check, Func<string, string> call)
        {
            TcpListener free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            int port = ((IPEndPoint)free.LocalEndpoint).Port;
            free.Stop();
            string url = "http://127.0.0.1:" + port + "/api/router/";
            using (HttpListener listener = new HttpListener())
            {
                listener.Prefixes.Add(url);
                listener.Start();
                Task server = Task.Run(() =>
                {
                    HttpListenerContext context = listener.GetContext();
                    string body = new StreamReader(context.Request.InputStream).ReadToEnd();
                    var parameters = new SortedDictionary<string, string>(StringComparer.Ordinal);
                    foreach (string pair in body.Split('&'))
                    {
                        string[] kv = pair.Split(new[] { '=' }, 2);
                        parameters[Uri.UnescapeDataString(kv[0])] = Uri.UnescapeDataString(kv[1]);
                    }
                    check(parameters);
                    byte[] answer = Encoding.UTF8.GetBytes(json);
                    context.Response.ContentType = "application/json; charset=utf-8";
                    context.Response.OutputStream.Write(answer, 0, answer.Length);
                    context.Response.Close();
                });
                string result = call(url);
                server.Wait(5000);
                return result;
            }
        }

        private static string Sign(IDictionary<string, string> parameters, string secret)
        {
            StringBuilder s = new StringBuilder(secret);
            foreach (var kv in parameters)
            {
                if (kv.Key != "sign") s.Append(kv.Key).Append(kv.Value);
            }
            s.Append(secret);
            return BitConverter.ToString(MD5.Create().ComputeHash(Encoding.UTF8.GetBytes(s.ToString()))).Replace("-", "");
        }

        // ShopTokenManager: refresh the shop's token through the open API
        [Fact]
        public void SignedRequestIsParsedIntoItsResponse()
        {
            string sent = null;
            string token = Serve("{\"pop_auth_token_refresh_response\":{\"access_token\":\"new-token\",\"refresh_token\":\"r2\",\"refresh_token_expires_in\":86400}}",
                p =>
                {
                    Assert.Equal("pdd.pop.auth.token.refresh", p["type"]);
                    Assert.Equal("client", p["client_id"]);
                    Assert.Equal("r1", p["refresh_token"]);
                    sent = p["sign"] == Sign(p, "secret") ? "signed" : "bad sign";
                },
                url =>
                {
                    var request = new pddPopAuthTokenRefreshRequest { refresh_token = "r1" };
                    pddPopAuthTokenRefreshResponse rsp = new PDDClient(url, "client", "secret", "").Execute(request);
                    Assert.Null(rsp.errorResponse);
                    Assert.Equal("86400", rsp.Response.refresh_token_expires_in);
                    Assert.Contains("new-token", rsp.Body);
                    return rsp.Response.access_token;
                });
            Assert.Equal("signed", sent);
            Assert.Equal("new-token", token);
        }

        // ShopEditForm2: an expired token comes back as error_response, read through PDDResponse.errorResponse
        [Fact]
        public void ErrorResponseIsParsed()
        {
            string msg = Serve("{\"error_response\":{\"error_code\":10019,\"error_msg\":\"access_token已过期\",\"sub_msg\":\"\"}}",
                p => Assert.Equal("token", p["access_token"]),
                url =>
                {
                    pddGoodsCountryGetResponse at = new PDDClient(url, "client", "secret", "token").Execute<pddGoodsCountryGetResponse>(new pddGoodsCountryGetRequest());
                    Assert.Equal("10019", ((PDDResponse)at).errorResponse.error_code);
                    Assert.Null(at.goods_country_get_response);
                    return ((PDDResponse)at).errorResponse.error_msg;
                });
            Assert.Equal("access_token已过期", msg);
        }

        // 下载店铺商品: the goods list is asked for with the API's own parameter names, for the shop's app, signed
        [Fact]
        public void GoodsListIsAskedWithTheApisParameterNames()
        {
            IDictionary<string, string> sent = null;
            Serve("{\"goods_list_get_response\":{\"goods_list\":[],\"total_count\":0}}", p => sent = p,
                url => new PDDClient(url, "client", "secret", "token").Execute(new GetGoodsRequest { outerID = "A-1", IsOnsale = "1", page = "1", pageSize = "10" }).Body);
            Assert.Equal("client", sent["client_id"]);
            Assert.Equal("A-1", sent["outer_id"]);
            Assert.Equal("10", sent["page_size"]);
            Assert.Equal(Sign(sent, "secret"), sent["sign"]);
        }
    }
}
