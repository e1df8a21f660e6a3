/*
 * Turns a character, found by object id, toward the scene GameObject named LookAtPoint. Nothing
 * happens if either the character or that object is missing.
 */
using Network;
using Games.LogicObj;
using UnityEngine;


public class GC_FACETOLOOKPOINT_Handler
{
    public static void ReceivePacket(ProtobufPacket.GC_FACETOLOOKPOINT packet)
    {
        Obj_Char obj_char = ObjManager.FindObjCharInScene(packet.objId);
        if (obj_char != null)
        {
            GameObject lookAtPointGo = GameObject.Find("LookAtPoint");
            if (null != lookAtPointGo)
                obj_char.FaceTo(lookAtPointGo.transform.position);
        }   
    }
}
