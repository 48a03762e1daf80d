using System.Collections.Generic;
using System.IO;
using System.Xml.Linq;

namespace kVN05BA65OJavnrq2J
{
	/// <summary>
	/// TELBEVEL's string table: the string of an id, read from Strings.xml, embedded in this assembly.
	/// </summary>
	public static class zBULjBgwh1utbLPY4e
	{
		private static readonly Dictionary<int, string> strings = Load();

		private static Dictionary<int, string> Load()
		{
			Dictionary<int, string> table = new Dictionary<int, string>();
			using (Stream stream = typeof(zBULjBgwh1utbLPY4e).Assembly.GetManifestResourceStream("kVN05BA65OJavnrq2J.Strings.xml"))
			{
				foreach (XElement s in XDocument.Load(stream, LoadOptions.PreserveWhitespace).Root.Elements("s"))
				{
					table.Add((int)s.Attribute("id"), s.Value);
				}
			}
			return table;
		}

		public static string U2GRmcJyv5(int id)
		{
			string text;
			if (!strings.TryGetValue(id, out text))
			{
				throw new KeyNotFoundException("Strings.xml has no string " + id);
			}
			return text;
		}
	}
}
