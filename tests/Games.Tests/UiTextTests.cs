using UnityEngine;
using Xunit;

namespace Games.Tests
{
	public class UiTextTests
	{
		// A window prefab as Unity's asset database would hold it for the window's path.
		static GameObject RegisterWindow<T>(UIPathData pathData) where T : Component
		{
			GameObject prefab = new GameObject(pathData.name);
			if (typeof(T) != typeof(Transform))
			{
				prefab.AddComponent<T>();
			}
			Resources.Register(pathData.path, prefab);
			return prefab;
		}

		[Fact]
		public void DictionaryReferencesResolveFromTheTable()
		{
			Assert.Equal("Waiting to enter the server: number 3 in the queue.", StrDictionary.GetClientDictionaryString("#{1747}", 3));
			Assert.Equal("The server refused the login (error 42).", StrDictionary.GetServerDictionaryFormatString("#{1758}*42"));
			Assert.Equal("plain", StrDictionary.GetServerDictionaryFormatString("plain"));
		}

		[Fact]
		public void MessageBoxOKRunsTheDelegateAndClosesTheBox()
		{
			EngineLoop.Reset();
			RegisterWindow<MessageBoxController>(UIInfo.MessageBox);
			int nOK = 0, nCancel = 0;

			MessageBoxController.OpenOKCancelBox(1599, -1, () => nOK++, () => nCancel++);
			MessageBoxController box = MessageBoxController.Instance();
			Assert.True(box.gameObject.activeInHierarchy);

			box.OnClickOK();
			Assert.Equal(1, nOK);
			Assert.Equal(0, nCancel);
			Assert.False(box.gameObject.activeSelf);
		}
	}
}
