// Stand-in for the web-reference proxy (SoapHttpClientProtocol) of the vendor's SOAP service "SpeedServer" (category
// properties, default values, base data): without System.Web.Services, it posts SOAP 1.1 envelopes to its Url.
namespace Renrafen.ToolBox.Business.com.quarovo.service {
    using System.IO;
    using System.Net;
    using System.Security;
    using System.Text;
    using System.Xml;

    /// <summary>
    /// 速度服务器（属性、基础数据）的 SOAP 1.1 客户端：把调用包成信封 POST 到 Url，取回 方法名+Result 的内容
    /// </summary>
    public partial class Service {

        private const string SoapNamespace = "http://tempuri.org/";

        public Service() {
            this.Url = global::Renrafen.ToolBox.Business.Properties.Settings.Default.Renrafen_ToolBox_Business_com_quarovo_service_Service;
        }

        public string Url { get; set; }

        public string DownloadPropertyInfoBySysSortId(string sequence, int sysSortId) {
            return this.Invoke("DownloadPropertyInfoBySysSortId", "sequence", sequence, "sysSortId", sysSortId);
        }

        public string UpdatePropertyBySysSortId(string sequence, int sysSortId, string lastUpdateTime) {
            return this.Invoke("UpdatePropertyBySysSortId", "sequence", sequence, "sysSortId", sysSortId, "lastUpdateTime", lastUpdateTime);
        }

        public string DownloadPropertyDefValueBySysSortId(string sequence, int sysSortId) {
            return this.Invoke("DownloadPropertyDefValueBySysSortId", "sequence", sequence, "sysSortId", sysSortId);
        }

        public string UpdatePropertyDefValueBySysSortId(string sequence, int sysSortId, string lastUpdateTime) {
            return this.Invoke("UpdatePropertyDefValueBySysSortId", "sequence", sequence, "sysSortId", sysSortId, "lastUpdateTime", lastUpdateTime);
        }

        public string UpdateBaseData(string sequence, string type, string lastUpdateTime) {
            return this.Invoke("UpdateBaseData", "sequence", sequence, "type", type, "lastUpdateTime", lastUpdateTime);
        }

        private string Invoke(string method, params object[] nameValues) {
            StringBuilder body = new StringBuilder();
            body.Append("<?xml version=\"1.0\" encoding=\"utf-8\"?><soap:Envelope xmlns:soap=\"http://schemas.xmlsoap.org/soap/envelope/\"><soap:Body>");
            body.Append("<").Append(method).Append(" xmlns=\"").Append(SoapNamespace).Append("\">");
            for (int i = 0; i + 1 < nameValues.Length; i += 2) {
                body.Append("<").Append(nameValues[i]).Append(">").Append(SecurityElement.Escape(System.Convert.ToString(nameValues[i + 1]))).Append("</").Append(nameValues[i]).Append(">");
            }
            body.Append("</").Append(method).Append("></soap:Body></soap:Envelope>");
            byte[] bytes = Encoding.UTF8.GetBytes(body.ToString());

            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(this.Url);
            request.Method = "POST";
            request.ContentType = "text/xml; charset=utf-8";
            request.Headers["SOAPAction"] = "\"" + SoapNamespace + method + "\"";
            request.ContentLength = bytes.Length;
            using (Stream stream = request.GetRequestStream()) {
                stream.Write(bytes, 0, bytes.Length);
            }
            XmlDocument doc = new XmlDocument();
            using (WebResponse response = request.GetResponse())
            using (Stream stream = response.GetResponseStream()) {
                doc.Load(stream);
            }
            XmlNodeList results = doc.GetElementsByTagName(method + "Result", SoapNamespace);
            return results.Count > 0 ? results[0].InnerText : null;
        }
    }
}
