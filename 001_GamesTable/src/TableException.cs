using System;

namespace Games.Table
{
	/// <summary>
	/// Thrown when a table file cannot be read or one of its rows does not fit its Tab class.
	/// </summary>
	public class TableException : Exception
	{
		public TableException(string message) : base(message)
		{
		}

		public static TableException ErrorReader(string format, params object[] args)
		{
			return new TableException(string.Format(format, args));
		}
	}
}
