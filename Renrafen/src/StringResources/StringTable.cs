using System.Collections.Generic;
using System.IO;
using System.Xml.Linq;

namespace StringResources
{
    /// <summary>
    /// The host's string table: the string of an id, read from StringTable.xml, embedded in this assembly.
    /// </summary>
    public static class StringTable
    {
        private static readonly Dictionary<int, string> strings = Load();

        private static Dictionary<int, string> Load()
        {
            Dictionary<int, string> table = new Dictionary<int, string>();
            using (Stream stream = typeof(StringTable).Assembly.GetManifestResourceStream("StringResources.StringTable.xml"))
            {
                foreach (XElement s in XDocument.Load(stream, LoadOptions.PreserveWhitespace).Root.Elements("s"))
                {
                    table.Add((int)s.Attribute("id"), s.Value);
                }
            }
            return table;
        }

        public static string s3p17td4mM(int id)
        {
            string text;
            if (!strings.TryGetValue(id, out text))
            {
                throw new KeyNotFoundException("StringTable has no string " + id);
            }
            return text;
        }

        public static string GetString(int id)
        {
            return s3p17td4mM(id);
        }

        public static string Get(int id)
        {
            return s3p17td4mM(id);
        }

        public static string GetText(int id)
        {
            return s3p17td4mM(id);
        }
    }
}
