/*
 * Handles the server's answer to a fellow summon. On success, the fellow is looked up by guid in
 * the player's FellowPack and marked called. The PetController click delegate then fires, the
 * fellow's sound plays and the pet list refreshes. The power-up tips fellow info is refreshed
 * last. A false result changes nothing.
 */
using Games.Item;
using Games.LogicObj;
using Games.Table;
using Games.GlobeDefine;
using UnityEngine;
using System;

public class GC_CALL_FELLOW_RET_Handler
{
    public static void ReceivePacket(ProtobufPacket.GC_CALL_FELLOW_RET packet)
    {
        if (packet == null)
        { return; }

        bool result = packet.success;
        UInt64 guid = packet.guid;

        if (result)
        {
            FellowPack pack = GameManager.PlayerDataPool.FellowPack;
            if (pack != null)
            {
                Fellow fellow = pack.GetFellowByGuid(guid);
                if (fellow != null)
                {
                    fellow.Called = true;
                    // delFellowClick is a static delegate that may have no subscribers, hence the
                    // null check.
                    if (PetController.delFellowClick != null)
                    {
                        PetController.delFellowClick();
                    }
                    int soundId = fellow.GetSoundId();
                    // Plays at volume 1.0 with no callback.
                    GameManager.SoundManager.PlaySoundEffect(soundId, 1.0f, null);

                    if (PetController.Instance() != null)
                    {
                        PetController.Instance().UpdateFellowList();
                    }
                }
            }
            // Runs on every success, even when the pack or fellow lookup found nothing.
            if (PowerUpTips_PetLogic.Instance() != null)
            { 
                PowerUpTips_PetLogic.Instance().UpdatePlayerFellowInfo();                
            }
        }
        
    }
}
