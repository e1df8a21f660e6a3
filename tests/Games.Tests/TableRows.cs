using System;
using System.Collections.Generic;
using System.IO;
using Games.Table;

namespace Games.Tests
{
	// A test's own table rows (tab-separated, all the table's columns), put into the loaded table
	// through its row parser. The next launch reloads the table from its file.
	public static class TableRows
	{
		public static void Add<T>(Dictionary<int, List<T>> table, SerializableTable parse, params string[] rows)
		{
			Dictionary<int, List<object>> parsed = new Dictionary<int, List<object>>();
			foreach (string row in rows)
			{
				string[] values = row.Split('\t');
				parse(values, TableManager.ConvertToInt32(values[0]), parsed);
			}
			foreach (KeyValuePair<int, List<object>> pair in parsed)
			{
				table[pair.Key] = pair.Value.ConvertAll(o => (T)o);
			}
		}

		// A row of the table's columns by name ("SKILLBASEID=100"); the others are 0.
		public static string Row(string table, params string[] columns)
		{
			string[] names = File.ReadAllLines(Path.Combine(AppContext.BaseDirectory, "Table", table + ".txt"))[0].TrimStart('#').Split('\t');
			string[] values = new string[names.Length];
			for (int i = 0; i < values.Length; i++) values[i] = "0";
			foreach (string column in columns)
			{
				string[] pair = column.Split('=');
				values[Array.IndexOf(names, pair[0])] = pair[1];
			}
			return string.Join("\t", values);
		}
	}
}
