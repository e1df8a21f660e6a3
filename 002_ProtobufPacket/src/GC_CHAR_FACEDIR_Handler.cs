/*
 * Turns a character found by ObjId to the server's facing, converting the direction through
 * Utils.DirServerToClient. Unknown objects are ignored.
 */
using Games;
using UnityEngine;
using Games.LogicObj;

// 人物面向信息
public class GC_CHAR_FACEDIR_Handler
{    
    public static void ReceivePacket(ProtobufPacket.GC_CHAR_FACEDIR packet)
    {
        Obj_Char obj_char = ObjManager.FindObjCharInScene(packet.ObjId);
        if (obj_char != null)
        {
            obj_char.ObjTransform.rotation = Utils.DirServerToClient(packet.FaceDir);
        }
    }
}
