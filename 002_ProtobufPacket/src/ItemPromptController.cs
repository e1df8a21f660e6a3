using UnityEngine;

/// <summary>
/// Prompt that offers to use or wear an item just got (UIInfo.ItemPrompt). It belongs to the scene
/// it came up in and is closed when the scene changes.
/// </summary>
public class ItemPromptController : MonoBehaviour
{
    public static void HandleChangeScene()
    {
        UIManager.CloseUI(UIInfo.ItemPrompt);
    }
}
