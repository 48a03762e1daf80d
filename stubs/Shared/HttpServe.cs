// Stand-in helper shared by the stand-in servers (stubs/VendorServer, PlatformServer, SiteServer): the listener on
// http://host/ and the loop that hands each request to the server's handler until the listener is closed.
using System;
using System.Net;

namespace StubSupport
{
	internal static class HttpServe
	{
		/// <summary>开始在 http://host/ 上监听，并说明服务的地址和数据目录</summary>
		public static HttpListener Start(string name, string host, string dataDir)
		{
			HttpListener listener = new HttpListener();
			listener.Prefixes.Add("http://" + host + "/");
			listener.Start();
			Console.WriteLine(name + " on http://" + host + "/, data in " + dataDir);
			return listener;
		}

		/// <summary>逐个请求交给 handle，出错答 500；监听关闭时返回</summary>
		public static void Serve(HttpListener listener, Action<HttpListenerContext> handle)
		{
			while (listener.IsListening)
			{
				HttpListenerContext context;
				try
				{
					context = listener.GetContext();
				}
				catch (HttpListenerException)
				{
					return;
				}
				catch (ObjectDisposedException)
				{
					return;
				}
				try
				{
					handle(context);
				}
				catch (Exception ex)
				{
					Console.WriteLine(ex);
					context.Response.StatusCode = 500;
				}
				context.Response.Close();
			}
		}
	}
}
