/*
 * Exchange kinds numbered 1 to 7, with 0 as invalid; the trailing TYPE_RANKTYPE_MAX_COUNT gets 8
 * implicitly, one past the last kind.
 */
namespace Games.GlobeDefine
{
    public enum ExchangeTYPE
    {
        TYPE_INVALID = 0,					// 非法
        TYPE_FAIRY_EXCHANGE = 1,			// 仙缘兑换
        TYPE_HONOR_EXCHANGE = 2,			// 荣誉兑换
        TYPE_CONTRIBUTE_EXCHANGE = 3,		// 贡献兑换
        TYPE_SHENWUTONGBAO_EXCHANGE = 4,	// 神武通宝兑换
        TYPE_MASTERPOINT_EXCHANGE = 5,	// 师门积分兑换
        TYPE_EXP_EXCHANGE = 6, // 经验兑换
        TYPE_QIANKUNCOIN_EXCHANGE = 7,// 乾坤币兑换
        TYPE_RANKTYPE_MAX_COUNT
    };
}
