/*
 * Applies a group-info reply for the big-world PvP final. The packet is stored in the
 * BigWorldPvPFinalLogic controller first. The view and fight windows are refreshed afterward, and
 * only while they are active in the hierarchy. The view window returns to page one when the length
 * of MemAGuid has changed.
 */
using UnityEngine;
using ProtobufPacket;
using Games.Item;
using Games.Mission;
using Games.GlobeDefine;
using Games.Table;
using Games.LogicObj;
using Games.Chat;

public class GC_BWPVPFINAL_RETGROUPINFO_Handler
{    
    public static void ReceivePacket(GC_BWPVPFINAL_RETGROUPINFO packet)
    {        
        // Stays 0 when no earlier RetInfo exists, so a first packet with any members counts as a
        // change and resets the page.
        int lastMemCount = 0;
        if (packet == null)
        { return; }       
        if (UIControllerBase<BigWorldPvPFinalLogic>.Instance() != null)
        { 
            if (UIControllerBase<BigWorldPvPFinalLogic>.Instance().RetInfo != null)
            {
                // Read before UpdateRetInfo(packet) so that it holds the previous member count.
                lastMemCount = UIControllerBase<BigWorldPvPFinalLogic>.Instance().RetInfo.MemAGuid.Count;
            }                        
            UIControllerBase<BigWorldPvPFinalLogic>.Instance().UpdateRetInfo(packet);            
        }

        //检测view窗口是否已经打开，然后通知他刷新     
        if (UIControllerBase<BigWorldPvPFinalViewLogic>.Instance() != null && UIControllerBase<BigWorldPvPFinalViewLogic>.Instance().gameObject.activeInHierarchy)
        {
            // For example, with 3 members before and 5 in the packet, the page is set to 1 and
            // refreshed with true; equal counts keep the current page.
            if (lastMemCount != packet.MemAGuid.Count)
            {
                UIControllerBase<BigWorldPvPFinalViewLogic>.Instance().CurPage = 1;
                UIControllerBase<BigWorldPvPFinalViewLogic>.Instance().UpdateCurPageInfo(true);
            }
            else
            {
                UIControllerBase<BigWorldPvPFinalViewLogic>.Instance().UpdateCurPageInfo(false);
            }            
                   
        }        

        if (UIControllerBase<BigWorldPvPFinalFightLogic>.Instance() != null && UIControllerBase<BigWorldPvPFinalFightLogic>.Instance().gameObject.activeInHierarchy)
        { 
            UIControllerBase<BigWorldPvPFinalFightLogic>.Instance().UpdateView();        
        }
    }
}
