// Stand-in for the game server's copy of the data tables: reads the game's own tables (Resources/Res/xts, copied beside the program) as plain XML.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace StandInServers
{
	public static class Tables
	{
		/// <summary>The rows (Node elements) of the table.</summary>
		public static IEnumerable<XElement> Nodes(string table)
		{
			return XDocument.Load(Path.Combine(AppContext.BaseDirectory, "Resources", "Res", "xts", table + ".xts")).Root.Elements("Node");
		}

		/// <summary>The rows (Node elements) of the table, each as its tags' texts.</summary>
		public static List<Dictionary<string, string>> Rows(string table)
		{
			return Nodes(table).Select(node => node.Elements().ToDictionary(e => e.Name.LocalName, e => e.Value.Trim())).ToList();
		}
	}
}
