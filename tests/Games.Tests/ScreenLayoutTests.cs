using UnityEngine;
using Xunit;

namespace Games.Tests
{
	public class ScreenLayoutTests
	{
		static T AddChild<T>(GameObject parent, string name) where T : Component
		{
			GameObject child = new GameObject(name);
			child.transform.parent = parent.transform;
			return child.AddComponent<T>();
		}

		// The chat's function menu lifts the chat body by the menu's height less half the margin
		// between the UI's logic height and the body: a screen narrower than the 1136 x 640 design
		// keeps the design width and gets a greater logic height; a wider one keeps 640.
		[Fact]
		public void ChatFunctionMenuLiftFollowsTheLogicHeightOfTheScreen()
		{
			EngineLoop.Reset();
			int nWidth = Screen.width, nHeight = Screen.height;
			try
			{
				GameObject root = new GameObject("ChatInfo");
				root.SetActive(false);
				ChatInfoTween chat = root.AddComponent<ChatInfoTween>();
				chat.m_Open_LoudSpeaker = AddChild<TweenPosition>(root, "OpenLoudSpeaker");
				chat.m_Open_Main = AddChild<TweenPosition>(root, "OpenMain");
				chat.m_MainModuleTween = AddChild<TweenPosition>(root, "MainModule");
				chat.m_FunctionWindowTween = AddChild<TweenPosition>(root, "FunctionWindow");
				chat.m_FunctionWindowBox = root.AddComponent<BoxCollider>();
				chat.m_MainModuleBG = AddChild<UISprite>(root, "MainBG");
				chat.m_MainModuleBG.height = 600;
				chat.m_FunctionWindowBG = AddChild<UISprite>(root, "FunctionBG");
				chat.m_FunctionWindowBG.height = 200;

				Screen.width = 960;
				Screen.height = 640;
				root.SetActive(true);
				chat.OnFunctionBtnClick();
				// Logic height 1136 * 640 / 960 = 757: 200 - (757 - 600) / 2.
				Assert.Equal(121.5f, chat.m_MainModuleTween.to.y, 3);

				root.SetActive(false);
				Screen.width = 1280;
				Screen.height = 720;
				root.SetActive(true);
				chat.OnFunctionBtnClick();
				Assert.Equal(180f, chat.m_MainModuleTween.to.y, 3);
			}
			finally
			{
				Screen.width = nWidth;
				Screen.height = nHeight;
			}
		}
	}
}
