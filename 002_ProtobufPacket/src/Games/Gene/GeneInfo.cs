using System.Collections.Generic;
using Games.GlobeDefine;
using Games.LogicObj;
using Games.Table;
using ProtobufPacket;

namespace Games.Gene
{
    /// <summary>
    /// The player's gene (基因) path: the points of GenePoint follow each other by NextPoint (or by
    /// Branch at a branching point); the player has opened every point up to CurGene and has
    /// CurExp towards the next one. -1 means no point is open yet.
    /// </summary>
    public class GeneInfo
    {
        public int CurGene = -1;
        public int CurExp = 0;

        public void CleanUp()
        {
            CurGene = -1;
            CurExp = 0;
        }

        public void HandlePacket(GC_GENE_SYNC packet)
        {
            CurGene = packet.has_CurGene ? packet.CurGene : -1;
            CurExp = packet.CurExp;
        }

        public void HandlePacket(GC_GENE_INCEXP packet)
        {
            if (packet.has_CurGene)
            {
                CurGene = packet.CurGene;
            }
            CurExp = packet.CurExp;
        }

        public void HandlePacket(GC_GENE_RESET packet)
        {
            CurGene = packet.has_CurGene ? packet.CurGene : -1;
            CurExp = packet.CurExp;
        }

        /// <summary>The point that leads to this one, null for the first point of the path.</summary>
        private static Tab_GenePoint GetPrevPoint(int nPointId)
        {
            foreach (KeyValuePair<int, List<Tab_GenePoint>> pair in TableManager.GetGenePoint())
            {
                Tab_GenePoint point = pair.Value[0];
                if (point.Id != nPointId && (point.NextPoint == nPointId || (point.IsBranchPath == 1 && point.Branch == nPointId)))
                {
                    return point;
                }
            }
            return null;
        }

        /// <summary>The open points, from the one given back to the first of the path.</summary>
        private static List<Tab_GenePoint> GetOpenPoints(int nCurGene)
        {
            List<Tab_GenePoint> points = new List<Tab_GenePoint>();
            Tab_GenePoint point = TableManager.GetGenePointByID(nCurGene, 0);
            // A path can't be longer than the table; this also stops a table with a loop.
            int nMax = TableManager.GetGenePoint().Count;
            while (null != point && points.Count < nMax)
            {
                points.Add(point);
                point = GetPrevPoint(point.Id);
            }
            return points;
        }

        /// <summary>How many gene points are open when the path has reached nCurGene.</summary>
        public static int GetGeneRealCount(int nCurGene)
        {
            return GetOpenPoints(nCurGene).Count;
        }

        /// <summary>Combat value the open gene points add for the main player's profession.</summary>
        public int GetGeneRefixCombat()
        {
            int nProfession = null != ObjManager.MainPlayer ? ObjManager.MainPlayer.Profession : -1;
            float fValue = 0;
            foreach (Tab_GenePoint point in GetOpenPoints(CurGene))
            {
                fValue += GetAttrCombat(COMBATATTRTYPE.MAXHP, point.MaxHP, nProfession);
                fValue += GetAttrCombat(COMBATATTRTYPE.MAXMP, point.MaxMP, nProfession);
                fValue += GetAttrCombat(COMBATATTRTYPE.ATTACK, point.Attack, nProfession);
                fValue += GetAttrCombat(COMBATATTRTYPE.DEFENSE, point.Defense, nProfession);
                fValue += GetAttrCombat(COMBATATTRTYPE.HIT, point.Hit, nProfession);
                fValue += GetAttrCombat(COMBATATTRTYPE.DODGE, point.Dodge, nProfession);
                fValue += GetAttrCombat(COMBATATTRTYPE.CRITICAL, point.Critical, nProfession);
                fValue += GetAttrCombat(COMBATATTRTYPE.DECRITICAL, point.Decritical, nProfession);
                fValue += GetAttrCombat(COMBATATTRTYPE.CRIDAMAGEADD, point.CriDamageAdd, nProfession);
                fValue += GetAttrCombat(COMBATATTRTYPE.CRIDAMAGEDEC, point.CriDamageDec, nProfession);
                fValue += GetAttrCombat(COMBATATTRTYPE.ALLDEBUFFATTACK, point.AllDebuffAtt, nProfession);
                fValue += GetAttrCombat(COMBATATTRTYPE.ALLDEBUFFDEF, point.AllDebuffDef, nProfession);
            }
            return (int)fValue;
        }

        private static float GetAttrCombat(COMBATATTRTYPE attr, int nValue, int nProfession)
        {
            return nValue > 0 ? Obj_Char.CalculateCombatValueByAttrType((int)attr, nValue, nProfession) : 0;
        }
    }
}
