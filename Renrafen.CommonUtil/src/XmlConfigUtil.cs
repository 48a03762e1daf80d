using System.Collections.Generic;
using System.Xml;

namespace Renrafen.CommonUtil
{
    /// <summary>
    /// 读写 xml 配置文件；配置属性名可以为该属性的全路径（通过'.'分割）
    /// </summary>
    public class XmlConfigUtil
    {
        private readonly string fileName;
        private readonly XmlDocument doc = new XmlDocument();

        public XmlConfigUtil(string fileName)
        {
            this.fileName = fileName;
            doc.XmlResolver = null;
            doc.Load(fileName);
        }

        private static string ToXPath(string name)
        {
            return "//" + name.Replace('.', '/');
        }

        public XmlNode GetSeletedNode(string name)
        {
            return doc.SelectSingleNode(ToXPath(name));
        }

        public XmlNode[] GetSelectedNodes(string name)
        {
            List<XmlNode> nodes = new List<XmlNode>();
            foreach (XmlNode node in doc.SelectNodes(ToXPath(name)))
            {
                nodes.Add(node);
            }
            return nodes.ToArray();
        }

        /// <summary>
        /// 返回配置属性的值，不存在时返回 null
        /// </summary>
        public string GetXmlConfig(string name)
        {
            XmlNode node = GetSeletedNode(name);
            return node == null ? null : node.InnerText;
        }

        public string GetNodeAttribute(XmlNode node, string attributeName)
        {
            if (node == null || node.Attributes == null || node.Attributes[attributeName] == null)
            {
                return null;
            }
            return node.Attributes[attributeName].Value;
        }

        /// <summary>
        /// 写入配置属性的值并保存文件，属性不存在时按路径新建
        /// </summary>
        public void SaveXmlConfig(string name, string value)
        {
            XmlNode node = doc.DocumentElement;
            foreach (string part in name.Split('.'))
            {
                XmlNode child = node.SelectSingleNode(part);
                if (child == null)
                {
                    child = node.AppendChild(doc.CreateElement(part));
                }
                node = child;
            }
            node.InnerText = value;
            doc.Save(fileName);
        }
    }
}
