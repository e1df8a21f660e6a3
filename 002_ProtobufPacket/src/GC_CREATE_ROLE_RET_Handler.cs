/*
 * Handles the server's reply to a role-creation request. A nonzero result is first logged to the
 * platform as an event. It is then shown to the player in a message box, and the handler stops
 * there. A zero result builds a level-1 role entry from the packet, adds it to the login role list
 * and enters the game with its guid. The new role is then reported to the platform as JSON, but
 * only when the last-used server is in the server list.
 */
using Network;
using Games.GlobeDefine;

public class GC_CREATE_ROLE_RET_Handler
{
    public static void ReceivePacket(ProtobufPacket.GC_CREATE_ROLE_RET packet)
    {
        if (packet.createresult != 0)
        {
            PlatformHelper.RecordEvent(string.Format("10_A_CreateRoleError:{0}", packet.createresult));
        }
        // Results 4, 3, 2 and 7 each open their own fixed dictionary message and return before any
        // role is created.
        if (packet.createresult == 4)
        {
            MessageBoxController.OpenOKBox(1648, -1, null, MessageBoxController.PASSWORD.INVALID);
            return;
        }
        if (packet.createresult == 3)
        {
            MessageBoxController.OpenOKBox(1649, -1, null, MessageBoxController.PASSWORD.INVALID);
            return;
        }
        if (packet.createresult == 2)
        {
            MessageBoxController.OpenOKBox(1764, -1, null, MessageBoxController.PASSWORD.INVALID);
            return;
        }
        if (packet.createresult == 7)
        {
            MessageBoxController.OpenOKBox(1973, -1, null, MessageBoxController.PASSWORD.INVALID);
            return;
        }
        // Any other nonzero code reaches this generic message, with the numeric code formatted
        // into the dictionary string.
        if (packet.createresult != 0)
        {            
            MessageBoxController.OpenOKBox(StrDictionary.GetClientDictionaryString("#{1758}", packet.createresult));
            return;
        }

        LoginData.RoleData role = new LoginData.RoleData(packet.guid, packet.name, 1, packet.profession, packet.sex);
        role.InitVisual(packet.bodyvisual, GlobeVar.DEFAULT_VISUAL_WEAPON, -1, packet.facevisual, packet.hairvisual, -1, -1, -1);

        LoginData.listRoleData.Add(role);

        GameManager.OnRoleEnterGame(packet.guid);

        // Fallback creation time for packets that carry no createroletime field. It is passed on
        // as a decimal string.
        long createRoleTime = 1000000000;
        if (packet.has_createroletime == true)
        {
            createRoleTime = packet.createroletime;
        }

        if (LoginData.dicServerList.ContainsKey(PlayerPreferenceData.LastServer))
        {
            string json = SubmitRoleData.CreatRoleInfo(packet.guid, packet.name, "1", PlayerPreferenceData.LastServer, LoginData.dicServerList[PlayerPreferenceData.LastServer].serverName, "0", "0", createRoleTime.ToString(), string.Empty);
            // An empty JSON string means the creation is not reported to the platform.
            if (string.IsNullOrEmpty(json))
            {
                return;
            }
            PlatformHelper.OnRoleCreat(json);
        }
    }
}
