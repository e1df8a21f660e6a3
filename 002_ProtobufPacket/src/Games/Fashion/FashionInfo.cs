using System.Collections.Generic;
using Games.GlobeDefine;
using Games.Table;
using ProtobufPacket;

namespace Games.Fashion
{
    /// <summary>
    /// The player's fashions: the ones owned (with their colours and deadlines), the one worn on
    /// each part (-1 for none) and whether that part shows it, and the ids flagged as new for the
    /// red dots (new fashions, and fashions with a newly gained colour).
    /// </summary>
    public class FashionInfo
    {
        private List<Fashion> m_FashionList = new List<Fashion>();
        // Deadline (server ansi time) of each owned fashion; -1 for one that never expires.
        private Dictionary<int, int> m_Deadline = new Dictionary<int, int>();
        private List<int> m_CurFashionId = new List<int>();
        private List<bool> m_ShowFashion = new List<bool>();
        private List<int> m_NewFashionList = new List<int>();
        private List<int> m_NewColorationList = new List<int>();

        public FashionInfo()
        {
            CleanUp();
        }

        public void CleanUp()
        {
            m_FashionList.Clear();
            m_Deadline.Clear();
            m_CurFashionId.Clear();
            m_ShowFashion.Clear();
            for (int i = 0; i < (int)FashionPart.Count; i++)
            {
                m_CurFashionId.Add(-1);
                m_ShowFashion.Add(true);
            }
            m_NewFashionList.Clear();
            m_NewColorationList.Clear();
        }

        /// <summary>The fashion worn on each part (FashionPart), -1 for none.</summary>
        public List<int> CurFashionId
        {
            get { return m_CurFashionId; }
        }

        public Fashion GetFashion(int nFashionId)
        {
            for (int i = 0; i < m_FashionList.Count; i++)
            {
                if (m_FashionList[i].IsValid() && m_FashionList[i].FashionId == nFashionId)
                {
                    return m_FashionList[i];
                }
            }
            // A fashion not owned comes back with no colour collected, for the windows that list every fashion.
            return null != TableManager.GetFashionDataByID(nFashionId, 0) ? BuildFashion(nFashionId, -1, 0) : null;
        }

        public bool IsHaveFashion(int nFashionId)
        {
            return m_Deadline.ContainsKey(nFashionId);
        }

        public bool IsHaveFashionColor(int nFashionId, int nColorIndex)
        {
            Fashion fashion = GetFashion(nFashionId);
            return null != fashion && fashion.IsColorCollected(nColorIndex);
        }

        public int GetCurFashionId(int nFashionPart)
        {
            return (nFashionPart >= 0 && nFashionPart < m_CurFashionId.Count) ? m_CurFashionId[nFashionPart] : -1;
        }

        public bool GetShowFashion(int nFashionPart)
        {
            return nFashionPart >= 0 && nFashionPart < m_ShowFashion.Count && m_ShowFashion[nFashionPart];
        }

        /// <summary>When the fashion runs out (server ansi time), -1 when it never does or is not owned.</summary>
        public int GetFashionDeadline(int nFashionId)
        {
            int nDeadline;
            return m_Deadline.TryGetValue(nFashionId, out nDeadline) ? nDeadline : -1;
        }

        /// <summary>
        /// The visual a fashion shows: that of the colour it is worn in when it has one, else the
        /// fashion's own; -1 for no fashion.
        /// </summary>
        public int GetFashionVisualId(int nFashionId)
        {
            Tab_FashionData fashionData = TableManager.GetFashionDataByID(nFashionId, 0);
            if (null == fashionData)
            {
                return -1;
            }
            Fashion fashion = GetFashion(nFashionId);
            if (null != fashion && fashion.CurColor >= 0 && fashion.CurColor < fashionData.getColorIdCount())
            {
                Tab_FashionColor color = TableManager.GetFashionColorByID(fashionData.GetColorIdbyIndex(fashion.CurColor), 0);
                if (null != color && color.VisualId >= 0)
                {
                    return color.VisualId;
                }
            }
            return fashionData.VisualId;
        }

        #region 新时装标记
        public bool IsHaveNewFashion()
        {
            return m_NewFashionList.Count > 0;
        }

        public bool IsHaveNewFashionId(int nFashionId)
        {
            return m_NewFashionList.Contains(nFashionId) || m_NewColorationList.Contains(nFashionId);
        }

        public bool IsHaveNewFashionPart(FashionPart part)
        {
            for (int i = 0; i < m_NewFashionList.Count; i++)
            {
                Tab_FashionData fashionData = TableManager.GetFashionDataByID(m_NewFashionList[i], 0);
                if (null != fashionData && fashionData.FashionPart == (int)part)
                {
                    return true;
                }
            }
            return false;
        }

        public bool IsHaveNewColorationFashion()
        {
            return m_NewColorationList.Count > 0;
        }

        /// <summary>The player looked at the fashion: it is no longer new, nor are its colours.</summary>
        public void DelNewFashionId(int nFashionId)
        {
            bool bRemoved = m_NewFashionList.Remove(nFashionId);
            bRemoved |= m_NewColorationList.Remove(nFashionId);
            if (bRemoved)
            {
                OnNewFashionListChange();
            }
        }

        private static void OnNewFashionListChange()
        {
            if (null != PlayerData.delegateNewFashionListChange)
            {
                PlayerData.delegateNewFashionListChange();
            }
        }
        #endregion

        #region 协议
        /// <summary>Colour flags as the server packs them: bit i set when colour i is collected.</summary>
        private static void SetColorCollect(Fashion fashion, int nColorMask)
        {
            Tab_FashionData fashionData = TableManager.GetFashionDataByID(fashion.FashionId, 0);
            int nColorCount = null != fashionData ? fashionData.getColorIdCount() : 0;
            fashion.ColorCollect.Clear();
            while (fashion.EffectVisual.Count < nColorCount)
            {
                fashion.EffectVisual.Add(-1);
            }
            for (int i = 0; i < nColorCount; i++)
            {
                fashion.ColorCollect.Add((nColorMask & (1 << i)) != 0);
            }
        }

        private static Fashion BuildFashion(int nFashionId, int nCurColor, int nColorMask)
        {
            Fashion fashion = new Fashion();
            fashion.FashionId = nFashionId;
            fashion.CurColor = nCurColor;
            SetColorCollect(fashion, nColorMask);
            return fashion;
        }

        /// <summary>The whole list: owned fashions, what each part wears and shows. New flags stay.</summary>
        public void HandlePacket(GC_FASHION_SYNC packet)
        {
            m_FashionList.Clear();
            m_Deadline.Clear();
            for (int i = 0; i < packet.FashionId.Count; i++)
            {
                int nCurColor = i < packet.CurColor.Count ? packet.CurColor[i] : -1;
                int nColorMask = i < packet.ColorCollect.Count ? packet.ColorCollect[i] : 0;
                m_FashionList.Add(BuildFashion(packet.FashionId[i], nCurColor, nColorMask));
                m_Deadline[packet.FashionId[i]] = i < packet.Deadline.Count ? packet.Deadline[i] : -1;
            }
            for (int i = 0; i < m_CurFashionId.Count; i++)
            {
                m_CurFashionId[i] = i < packet.CurFashion.Count ? packet.CurFashion[i] : -1;
                m_ShowFashion[i] = i >= packet.ShowFashion.Count || packet.ShowFashion[i];
            }
        }

        /// <summary>A fashion gained (flagged new), or one already owned renewed.</summary>
        public void HandlePacket(GC_FASHION_ADD packet)
        {
            if (!IsHaveFashion(packet.FashionId))
            {
                m_FashionList.Add(BuildFashion(packet.FashionId, packet.has_CurColor ? packet.CurColor : -1, packet.ColorCollect));
                if (!m_NewFashionList.Contains(packet.FashionId))
                {
                    m_NewFashionList.Add(packet.FashionId);
                }
            }
            m_Deadline[packet.FashionId] = packet.has_Deadline ? packet.Deadline : -1;
            OnNewFashionListChange();
            if (null != FashionWindow.Instance())
            {
                FashionWindow.Instance().UpdateNewFashionRed();
            }
        }

        /// <summary>A part now wears another fashion (-1: takes it off).</summary>
        public void HandlePacket(GC_FASHION_CHANGE packet)
        {
            if (packet.FashionPart < 0 || packet.FashionPart >= m_CurFashionId.Count)
            {
                return;
            }
            m_CurFashionId[packet.FashionPart] = packet.FashionId;
            if (null != FashionWindow.Instance())
            {
                FashionWindow.Instance().HandleChangeFashion(packet.FashionPart, packet.FashionId);
            }
        }

        public void HandlePacket(GC_FASHION_SHOW packet)
        {
            if (packet.FashionPart < 0 || packet.FashionPart >= m_ShowFashion.Count)
            {
                return;
            }
            m_ShowFashion[packet.FashionPart] = packet.IsShow;
            if (null != FashionWindow.Instance())
            {
                FashionWindow.Instance().HandleShowFashion(packet.FashionPart, packet.IsShow);
            }
        }

        /// <summary>A fashion lost (expired or taken); a part wearing it wears nothing.</summary>
        public void HandlePacket(GC_FASHION_DEL packet)
        {
            Fashion fashion = GetFashion(packet.FashionId);
            if (!IsHaveFashion(packet.FashionId))
            {
                return;
            }
            m_FashionList.Remove(fashion);
            m_Deadline.Remove(packet.FashionId);
            bool bNewChanged = m_NewFashionList.Remove(packet.FashionId);
            bNewChanged |= m_NewColorationList.Remove(packet.FashionId);

            Tab_FashionData fashionData = TableManager.GetFashionDataByID(packet.FashionId, 0);
            int nPart = null != fashionData ? fashionData.FashionPart : -1;
            bool bCurFashion = nPart >= 0 && nPart < m_CurFashionId.Count && m_CurFashionId[nPart] == packet.FashionId;
            if (bCurFashion)
            {
                m_CurFashionId[nPart] = -1;
            }
            if (bNewChanged)
            {
                OnNewFashionListChange();
            }
            if (null != FashionWindow.Instance())
            {
                FashionWindow.Instance().HandleFashionDel(nPart, bCurFashion);
            }
        }

        /// <summary>A colour gained for an owned fashion (flagged as a new colouration).</summary>
        public void HandlePacket(GC_FASHION_COLOR packet)
        {
            Fashion fashion = GetFashion(packet.FashionId);
            if (!IsHaveFashion(packet.FashionId) || packet.ColorIndex < 0 || packet.ColorIndex >= fashion.ColorCollect.Count)
            {
                return;
            }
            fashion.ColorCollect[packet.ColorIndex] = true;
            if (packet.has_EffectVisual)
            {
                fashion.EffectVisual[packet.ColorIndex] = packet.EffectVisual;
            }
            if (!m_NewColorationList.Contains(packet.FashionId))
            {
                m_NewColorationList.Add(packet.FashionId);
            }
            OnNewFashionListChange();
            if (null != FashionWindow.Instance())
            {
                FashionWindow.Instance().HandleFashionColor();
            }
        }

        /// <summary>An owned fashion is now worn in another of its colours.</summary>
        public void HandlePacket(GC_FASHION_COLOR_CHANGE packet)
        {
            Fashion fashion = GetFashion(packet.FashionId);
            if (!IsHaveFashion(packet.FashionId))
            {
                return;
            }
            fashion.CurColor = packet.CurColor;
            if (null != FashionWindow.Instance())
            {
                FashionWindow.Instance().HandleFashionColorChange();
            }
        }
        #endregion
    }
}
