using System.Collections.Generic;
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
	}
}
