/*
 * Loads the shipped tables through TableManager and checks lookups, a malformed row and a missing
 * file. A lookup takes an id and an index into the rows kept for that id.
 */
using System.Collections.Generic;
using Games.Table;
using Xunit;

namespace Games.Tests
{
	public class TableTests
	{
		[Fact]
		public void InitTableLoadsEveryTableAndLookupReturnsParsedRow()
		{
			new TableManager().InitTable();

			Tab_SceneClass scene = TableManager.GetSceneClassByID(1, 0);
			Assert.Equal("City", scene.Name);
			Assert.Equal(2, scene.SceneResource);
			Assert.Equal(20.5f, scene.EntryX);
			Assert.Equal("Waiting to enter the server: number {0} in the queue.", TableManager.GetStrDictionaryByID(1747, 0).StrDictionary);
		}

		[Fact]
		public void UnknownIdGivesNull()
		{
			Assert.Null(TableManager.GetSceneClassByID(999999));
			// Id 1 has a single row, so index 1 is past its end and also gives null.
			Assert.Null(TableManager.GetSceneClassByID(1, 1));
		}

		[Fact]
		public void RowWithWrongColumnCountThrowsNamingTheFile()
		{
			// Two values are too few for a SceneClass row, so parsing it throws with the file's
			// path in the message.
			TableException e = Assert.Throws<TableException>(() => Tab_SceneClass.SerializableTable(new[] { "1", "City" }, 1, new Dictionary<int, List<object>>()));
			Assert.Contains("Table/SceneClass.txt", e.Message);
		}

		[Fact]
		public void MissingFileFails()
		{
			Assert.False(TableManager.ReaderPList("Table/NoSuchTable.txt", (values, key, map) => { }, new Dictionary<int, List<object>>()));
		}
	}
}
