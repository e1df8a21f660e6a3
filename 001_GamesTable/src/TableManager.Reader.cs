using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

namespace Games.Table
{
	public partial class TableManager
	{
		/// <summary>
		/// Reads one table file (a path like "Table/X.txt" under the folder the Games assembly was
		/// loaded from) as UTF-8 tab-separated rows. Empty lines and lines starting with '#' are
		/// skipped; the first column is the integer key. Every row, all its columns, goes to
		/// rowParser with that key and the map. Returns false when the file does not exist.
		/// </summary>
		public static bool ReaderPList(string file, SerializableTable rowParser, Dictionary<int, List<object>> map)
		{
			string path = Path.Combine(TableFolder, file);
			if (!File.Exists(path))
			{
				return false;
			}
			foreach (string line in File.ReadAllLines(path, Encoding.UTF8))
			{
				if (line.Length == 0 || line.StartsWith("#"))
				{
					continue;
				}
				string[] values = line.Split('\t');
				rowParser(values, ConvertToInt32(values[0]), map);
			}
			return true;
		}

		/// <summary>
		/// The folder that holds the Table/ folder: the one the Games assembly sits in.
		/// </summary>
		static string TableFolder
		{
			get
			{
				string location = typeof(TableManager).Assembly.Location;
				return string.IsNullOrEmpty(location) ? AppContext.BaseDirectory : Path.GetDirectoryName(location);
			}
		}

		/// <summary>
		/// An empty cell reads as 0; any other text that is not a number throws.
		/// </summary>
		public static int ConvertToInt32(string value)
		{
			return value.Trim().Length == 0 ? 0 : int.Parse(value.Trim(), CultureInfo.InvariantCulture);
		}

		public static long ConvertToInt64(string value)
		{
			return value.Trim().Length == 0 ? 0 : long.Parse(value.Trim(), CultureInfo.InvariantCulture);
		}

		public static float ConvertToSingle(string value)
		{
			return value.Trim().Length == 0 ? 0f : float.Parse(value.Trim(), CultureInfo.InvariantCulture);
		}
	}
}
