using System.Collections.Generic;
using System.IO;
using System.Xml.Linq;

namespace TELBEVEL.Internal
{
	/// <summary>
	/// TELBEVEL's string table: the string of an id, read from Strings.xml, embedded in this assembly.
	/// </summary>
	public static class StringTable
	{
		private static readonly Dictionary<int, string> strings = Load();

		private static Dictionary<int, string> Load()
		{
			Dictionary<int, string> table = new Dictionary<int, string>();
			using (Stream stream = typeof(StringTable).Assembly.GetManifestResourceStream("TELBEVEL.Internal.Strings.xml"))
			{
				foreach (XElement s in XDocument.Load(stream, LoadOptions.PreserveWhitespace).Root.Elements("s"))
				{
					table.Add((int)s.Attribute("id"), s.Value);
				}
			}
			return table;
		}

		public static string GetString(int id)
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
