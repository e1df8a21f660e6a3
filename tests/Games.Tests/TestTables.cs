using System;
using System.Collections.Generic;
using System.IO;
using Games.Table;

namespace Games.Tests
{
	/// <summary>
	/// A test's own table rows: Rows writes them into the output's Table/X.txt under the shipped header
	/// and reloads that table through TableManager; Restore (run by LoggedInTest.Dispose) puts every
	/// file back as shipped and reloads it.
	/// </summary>
	public static class TestTables
	{
		static readonly Dictionary<string, string> s_Shipped = new Dictionary<string, string>();

		static string PathOf(string table)
		{
			return Path.Combine(Path.GetDirectoryName(typeof(TableManager).Assembly.Location), "Table", table + ".txt");
		}

		// One row of the table: the columns named "NAME=value", every other column 0.
		public static string Row(string table, params string[] cols)
		{
			string[] head = File.ReadAllLines(PathOf(table))[0].TrimStart('#').Split('\t');
			string[] values = new string[head.Length];
			for (int i = 0; i < head.Length; i++)
			{
				values[i] = "0";
			}
			foreach (string col in cols)
			{
				int eq = col.IndexOf('=');
				int index = Array.IndexOf(head, col.Substring(0, eq));
				if (index < 0)
				{
					throw new ArgumentException("no column " + col.Substring(0, eq) + " in " + table);
				}
				values[index] = col.Substring(eq + 1);
			}
			return string.Join("\t", values);
		}

		// The table holds the shipped rows and these.
		public static void Rows(string table, params string[] rows)
		{
			string path = PathOf(table);
			if (!s_Shipped.ContainsKey(table))
			{
				s_Shipped[table] = File.ReadAllText(path);
			}
			File.WriteAllText(path, s_Shipped[table].TrimEnd('\n', '\r') + "\n" + string.Join("\n", rows) + "\n");
			Reload(table);
		}

		public static void Restore()
		{
			foreach (KeyValuePair<string, string> shipped in s_Shipped)
			{
				File.WriteAllText(PathOf(shipped.Key), shipped.Value);
				Reload(shipped.Key);
			}
			s_Shipped.Clear();
		}

		static void Reload(string table)
		{
			// PowerUpTips_RecommendCombat.txt loads through InitTable_PowerUpTipsRecommendCombat.
			typeof(TableManager).GetMethod("InitTable_" + table.Replace("_", "")).Invoke(null, null);
		}
	}
}
