using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Reflection;
using System.Text;
using System.Threading.Tasks;
using Autofac.Builder;
using Renrafen.ToolBox.Common;
using Top.Api.Request;
using Top.Api.Response;
using Xunit;

namespace PddZhuli.Tests
{
    [Collection("ObjectGetter")]
    public class TopApiTests
    {
        // every Taobao call of the ToolServer APIs (TradeService, ItemService2 …) and the clock offset at start go through
        // TopApi.TopApiClient, which ShopLookup2 makes with the shop's session: the request carries it to the gateway
        // (appSettings TopGateway, this machine) and the answer is read into the response
        [Fact]
        public void TaobaoRequestCarriesTheShopSessionAndReadsTheAnswer()
        {
            Assembly host = Assembly.Load("Renrafen");
            ContainerBuilder builder = new ContainerBuilder();
            object registrar = typeof(ContainerBuilder).GetMethod("Register").MakeGenericMethod(host.GetType("ConfigStore.ConfigDao")).Invoke(builder, null);
            registrar.GetType().GetMethod("As").MakeGenericMethod(host.GetType("ConfigDaos.IConfigDao")).Invoke(registrar, null);
            ObjectGetter.Container = builder.Build();

            string gateway = System.Configuration.ConfigurationManager.AppSettings["TopGateway"];
            string url = gateway.Substring(0, gateway.LastIndexOf('/') + 1);
            Dictionary<string, string> sent = new Dictionary<string, string>();
            using (HttpListener listener = new HttpListener())
            {
                listener.Prefixes.Add(url);
                listener.Start();
                Task server = Task.Run(() =>
                {
                    HttpListenerContext context = listener.GetContext();
                    foreach (string pair in new StreamReader(context.Request.InputStream).ReadToEnd().Split('&'))
                    {
                        string[] kv = pair.Split(new[] { '=' }, 2);
                        sent[Uri.UnescapeDataString(kv[0])] = Uri.UnescapeDataString(kv[1].Replace('+', ' '));
                    }
                    byte[] answer = Encoding.UTF8.GetBytes("{\"time_get_response\":{\"time\":\"2026-01-02 03:04:05\"}}");
                    context.Response.OutputStream.Write(answer, 0, answer.Length);
                    context.Response.Close();
                });
                object client = Activator.CreateInstance(host.GetType("TopApi.TopApiClient"), BindingFlags.Instance | BindingFlags.NonPublic, null,
                    new object[] { url, "key", "secret", "mac", "SHOPSESSION" }, null);
                TimeGetResponse rsp = (TimeGetResponse)client.GetType().GetMethod("ExecuteRequest").MakeGenericMethod(typeof(TimeGetResponse))
                    .Invoke(client, new object[] { new TimeGetRequest() });
                server.Wait(5000);

                Assert.Equal("taobao.time.get", sent["method"]);
                Assert.Equal("SHOPSESSION", sent["session"]);
                Assert.False(rsp.IsError);
                Assert.Equal("2026-01-02 03:04:05", rsp.Time);
            }
        }
    }
}
