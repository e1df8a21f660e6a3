namespace Games.GlobeDefine
{
    //客户端定义信息

    public enum FAMILY_RECORD_TYPE
    {
        /// <summary>
        /// Members after INVALID are numbered implicitly from 1, so their order must stay fixed.
        /// </summary>
        INVALID = 0, //非法数值
        JION,		 //加入
        LEAVE,		 //离开
        XUANMINGDIAN,//玄冥殿
        ZHENMOGUDONG,//镇魔古洞
        YEWAIJINGYING,//野外精英
        CHANGSHENGJIE,//长生节
        JIEHUN,		//结婚
        SHITU		//师徒
    }


    public enum FAMILY_JOB
    {
        /// <summary>
        /// Jobs are numbered from 0 with CHIEF, and MAX is the count, 6.
        /// </summary>
        INVALID = -1,
        CHIEF,          //家族族长
        QINGLONG,       //家族青龙
        BAIHU,          //家族白虎
        ZHUQUE,         //家族朱雀
        XUANWU,         //家族玄武
        RESERVE,        //家族预备帮员
        MAX,
    }
}
