/*
 * Marks the day's first login in the player data pool and sets a static first-login flag on three
 * classes. This handler only ever sets those flags to true.
 */
using UnityEngine;
using ProtobufPacket;
using Games.LogicObj;
using Games.GlobeDefine;

public class GC_TODAY_FIRST_LOGIN_Handler
{
    public static void ReceivePacket(ProtobufPacket.GC_TODAY_FIRST_LOGIN packet)
    {
        if (packet == null)
            return;

        GameManager.PlayerDataPool.OnTodayFirstLogin();
        ZhaoCaiJinBao.bFirstLogin = true;
        ChengZhangJiJin.bFirstLogin = true;
        ChengZhangJiJin_Fei.bFirstLogin = true;
    }
}
