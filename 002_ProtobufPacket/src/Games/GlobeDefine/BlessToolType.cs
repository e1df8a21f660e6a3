namespace Games.GlobeDefine
{
    public enum BlessToolType
    {
        /// <summary>
        /// 0 is invalid, and the real tool types are 1 to 6.
        /// </summary>
        IVALID_TYPE = 0,
        ADD_SUCC_RATE = 1,				// 增加成功率			1
        DEC_FAIL_PUNISHMENT = 2,		// 减少装备失败时的惩罚	66 (天工捶打值清零)
        JIN_JING_TIE_YU = 3,			// 金晶铁羽				11(获得金剑符)
        LONG_LIN_TIE_YU = 4,			// 龙鳞铁羽				12(直接输入1呼出测试输入用的方框）
        FAIL_NOT_DEC_LEVEL = 5,			// 失败不减少等级		2015(九转黄金神丹)			
        JIXING_ADD_WANBI = 6,			// 极星化万辟			2016(紫金玄铁符)
    }
}
