using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml.Serialization;

using TELBEVEL.Response;

using Newtonsoft.Json;
using System.Runtime.CompilerServices;

namespace TELBEVEL.Parser
{
    /// <summary>
    /// PDDParser的实现类.
    /// </summary>
    public class PDDParser : IPDDParser
    {
        private static Regex rootRegexWithTag = new Regex(@"<(\w+)\s*>", RegexOptions.Compiled);

        private static Dictionary<string, XmlSerializer> serializerDict = new Dictionary<string, XmlSerializer>();

        /// <summary>
        /// 按返回内容的根节点解析XML返回值。
        /// </summary>
        /// <param name="responseResult"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public T ParseToXml<T>(string responseResult) where T : PDDResponse
        {
            var typeOfT = typeof(T);
            var rootName = GetRoot(responseResult);
            var fullName = typeOfT.FullName + "_" + rootName;
         XmlSerializer serializer=null;
            bool isFind= serializerDict.TryGetValue(fullName,out serializer);

            if (!isFind || serializer == null)
            {
              var  attributes = new XmlAttributes();
                attributes.XmlRoot = new XmlRootAttribute(rootName);
                XmlAttributeOverrides attrOverride = new XmlAttributeOverrides();
                attrOverride.Add(typeOfT, attributes);
                serializer = new XmlSerializer(typeOfT, attrOverride);
                serializerDict[fullName] = serializer;
            }
            
            object deserializeObj = null;
            using (Stream ms = new MemoryStream(Encoding.UTF8.GetBytes(responseResult)))
            {
                deserializeObj = serializer.Deserialize(ms);
            }
            var result = (T)deserializeObj;
            return result;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public T ParseToJson<T>(string responseResult) where T : PDDResponse
        {
            T u = (T)JsonConvert.DeserializeObject(responseResult, typeof(T));
            if (u != null)
            {
                u.Body = responseResult;
            }
            return u;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private string GetRoot(string responseResult)
        {
            var result = rootRegexWithTag.Match(responseResult);
            if (result.Success)
            {
                return result.Groups[1].ToString();
            }
                throw new Exception("Parse Error, No match Root found"); 
        }
    }
}
