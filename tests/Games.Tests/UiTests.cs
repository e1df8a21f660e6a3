/*
 * Covers the shared UI layer: opening and closing windows through the UI manager, tab changes
 * guarded by a delegate, dictionary references and the message box. It also checks the lock
 * screen, which lowers the frame rate until it is dragged past its end marker. Window tests
 * register a prefab under the window's path first, since opening a window loads it from that path.
 */
using UnityEngine;
using Xunit;

namespace Games.Tests
{
	public class UiTests
	{
		// A window prefab as Unity's asset database would hold it for the window's path.
		static GameObject RegisterWindow<T>(UIPathData pathData) where T : Component
		{
			GameObject prefab = new GameObject(pathData.name);
			// Every GameObject already carries a Transform and a second one cannot be added, so
			// RegisterWindow<Transform> registers a bare prefab.
			if (typeof(T) != typeof(Transform))
			{
				prefab.AddComponent<T>();
			}
			Resources.Register(pathData.path, prefab);
			return prefab;
		}

		[Fact]
		public void ShowUIOpensTheWindowAndCallsBackAndCloseUIHidesIt()
		{
			EngineLoop.Reset();
			RegisterWindow<Transform>(UIInfo.Knapsack);
			bool bCalled = false;
			object received = null;

			// The "tabBag" argument is passed unchanged to the callback together with the success
			// flag.
			UIManager.ShowUI(UIInfo.Knapsack, (bSuccess, param) => { bCalled = bSuccess; received = param; }, "tabBag");

			// The window is found under the prefab's name, which is the window's path name.
			GameObject window = GameObject.Find("Knapsack");
			Assert.NotNull(window);
			Assert.True(window.activeInHierarchy);
			Assert.True(bCalled);
			Assert.Equal("tabBag", received);

			UIManager.CloseUI(UIInfo.Knapsack);
			Assert.False(window.activeSelf);
		}

		[Fact]
		public void ShowUIWithoutPrefabReportsFailure()
		{
			bool? bResult = null;
			// No prefab is registered under this path, so the callback reports false instead of
			// opening anything.
			UIManager.ShowUI(new UIPathData("Prefab/UI/NoSuchWindow", UIPathData.UIType.TYPE_POP), (bSuccess, param) => bResult = bSuccess);
			Assert.False(bResult);
		}

		[Fact]
		public void TabChangeRefusedByWillChangeKeepsTheHighlight()
		{
			EngineLoop.Reset();
			TabController tabs = new GameObject("Tabs").AddComponent<TabController>();
			foreach (string name in new[] { "tab1", "tab2" })
			{
				GameObject tab = new GameObject(name);
				tab.transform.parent = tabs.transform;
				tab.AddComponent<TabButton>();
			}
			tabs.ChangeTab("tab1");
			// The delegate refuses only tab2, so the change returns false and tab1 keeps the
			// highlight.
			tabs.delTabWillChange = tab => tab.name != "tab2";

			Assert.False(tabs.ChangeTab("tab2"));
			Assert.Equal("tab1", tabs.GetHighlightTab().name);
		}

		[Fact]
		public void DictionaryReferencesResolveFromTheTable()
		{
			// "#{1747}" is looked up in the dictionary table, and the argument 3 fills the queue
			// number.
			Assert.Equal("Waiting to enter the server: number 3 in the queue.", StrDictionary.GetClientDictionaryString("#{1747}", 3));
			// The text after "*" supplies the argument, here 42, for the server string.
			Assert.Equal("The server refused the login (error 42).", StrDictionary.GetServerDictionaryFormatString("#{1758}*42"));
			// Text without a reference comes back unchanged.
			Assert.Equal("plain", StrDictionary.GetServerDictionaryFormatString("plain"));
		}

		[Fact]
		public void MessageBoxFromThePrefabRunsTheDelegateOnAClickOfOK()
		{
			EngineLoop.Reset();
			Scenes.Register();
			int nOK = 0;

			MessageBoxController.OpenOKBox("Really?", "Ask", () => nOK++);
			MessageBoxController box = MessageBoxController.Instance();
			Assert.True(box.gameObject.activeInHierarchy);
			Assert.Equal("Really?", box.m_LabelText.text);

			// Notify sends OnClick to the OK button as a real click would, which runs the delegate
			// once and hides the box.
			UICamera.Notify(box.m_ButtonOK.gameObject, "OnClick", null);
			Assert.Equal(1, nOK);
			Assert.False(box.gameObject.activeSelf);
		}

		[Fact]
		public void LockScreenRunsSlowlyUntilDraggedPastTheEnd()
		{
			EngineLoop.Reset();
			Scenes.Register();
			// The frame rate is saved so the test can check that closing the lock screen restores
			// it.
			int nFrameRate = Application.targetFrameRate;

			UIManager.ShowUI(UIInfo.LockScreenRoot);
			LockScreenLogic lockScreen = LockScreenLogic.Instance();
			lockScreen.m_sliderEndSp.transform.localPosition = new Vector3(100f, 0f, 0f);
			Assert.Equal(10, Application.targetFrameRate);

			// A drag that ends at 50 stops short of the end marker at 100, so the view snaps back
			// to 0 and the rate stays at 10.
			lockScreen.m_ScrollView.transform.localPosition = new Vector3(50f, 0f, 0f);
			lockScreen.m_ScrollView.onDragFinished();
			Assert.Equal(10, Application.targetFrameRate);
			Assert.Equal(0f, lockScreen.m_ScrollView.transform.localPosition.x);

			// Ending at 150, past the marker, restores the saved rate and hides the lock screen.
			lockScreen.m_ScrollView.transform.localPosition = new Vector3(150f, 0f, 0f);
			lockScreen.m_ScrollView.onDragFinished();
			Assert.Equal(nFrameRate, Application.targetFrameRate);
			Assert.False(lockScreen.gameObject.activeSelf);
		}
	}
}
