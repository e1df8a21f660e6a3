/*
 * Prompts the player to set or enter the second password. It clears the cached set/unlock state
 * and stores the option, push and release types. It marks unlock mode when a password is already
 * set, shows the password UI and stops equip intensity auto operation. Nothing happens while the
 * password data is null.
 */
using Games.GlobeDefine;

public class GC_REMIND_SET_OR_INPUT_SECPASSWORD_Handler
{
    public static void ReceivePacket(ProtobufPacket.GC_REMIND_SET_OR_INPUT_SECPASSWORD packet)
    {
        if (GameManager.PlayerDataPool.PlayerSecPassWordData != null)
        {
            // The cache is cleared before the new types are stored, so stale input from an earlier
            // prompt is not mixed with this one.
            GameManager.PlayerDataPool.PlayerSecPassWordData.ClearSetOrUnlockCache();
            GameManager.PlayerDataPool.PlayerSecPassWordData.SecpasswordOptionType = packet.optiontype;
            GameManager.PlayerDataPool.PlayerSecPassWordData.SecpasswordPushType = packet.pushtype;
            GameManager.PlayerDataPool.PlayerSecPassWordData.SecpasswordReleaseType = packet.releastype;
            if (GameManager.PlayerDataPool.PlayerSecPassWordData.IsSecPasswordSetted)
            {
                // This handler only sets the flag. When no password is set, the flag keeps
                // whatever value it already had.
                AutoPlayerData.IsNowToUnlockSecPassword = true;
            }
            UIManager.ShowUI(UIInfo.SecPassword);
            if (EquipIntensityController.Instance() != null)
            {
                EquipIntensityController.Instance().StopAutoOp();
            }
        }
    }
}
