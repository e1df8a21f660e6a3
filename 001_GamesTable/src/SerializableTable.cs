/*
 * Per-row parser signature that adds parsed rows to keyed lists.
 */
using System.Collections.Generic;

namespace Games.Table
{
	public delegate void SerializableTable(string [] valuesList, int skey, Dictionary<int, List<object>> _hash);
}
