/*
 * Test-record keys nested in the partial GlobeVar class; ITEM_TEST_UPGRADE and SYSTEMCOMMIT share
 * 30000, so the two compare equal.
 */
namespace Games.GlobeDefine
{
	static public partial class GlobeVar
	{
		public enum TEST_RECORD 
		{
			ITEM_TEST_RECORD1 = 0,
			ITEM_TEST_RECORD2 = 500,
			ITEM_TEST_RECORD3 = 9500,
			ITEM_TEST_UPGRADE = 30000,
			SYSTEMACCEPT = 10000,	//是否开服
			SYSTEMCOMMIT = 30000,	//是否等级达到
			ITEM_REFINE_COIN_TEST = 10,//天工锤 银两自定义测试
			ITEM_REFINE_RECORD = 100,//天工锤标记
		};
	}
}
