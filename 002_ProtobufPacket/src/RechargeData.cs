/*
 * Builds the JSON order payload for a recharge and answers questions about double-recharge counts
 * and the daily recharge tip. CreateOrder looks up a Tab_Recharge row and returns null if the row
 * belongs to another recharge group or there is no main player. Otherwise it multiplies the price
 * by 100 and serializes an OrderInfo whose public fields carry the same values under both the iOS
 * and the Android field names. GetOrderID builds an order number from channel, server, role,
 * product type, local time and a random suffix. The double helpers map a whole-unit price tier to
 * a remaining count kept in the player data pool.
 */
using System;
using System.Collections.Generic;
using Games.GlobeDefine;
using Games.Table;
using Games.LogicObj;
using UnityEngine;
using ProtobufPacket;

public class RechargeData
{
    //+++添加服务器需要从SDK获取的数据
    private class OrderInfo
    {
        //iOS需要的
        /*************/
        public int productPrice;
        public string orderSerial;
        public string productName;
        public int gameServerId;
        public string extInfo;
        public string productId;
        public int productCount;
        public string roleId;
        public string roleID;
        public int channelServerId;
        public string orderNum;
        public int price;

        public int ExchangeRate;
        public string productDesc;
        public string ext;
         
        public string Balance;
        public string vip;
        public string roleName;
        public string lv;
        /*************/

        //Android需要的
        /***********/
        public string productNameAndroid;
        public int appId;
        public long userId;
        public string deviceId;
        public string token;
        public string appOrder;
        public string verifySign;
        public long channelId;
        public int serverId;
        public string goodId;
        public int goodNum;
        public string goodInfo;
        public int amount;
        public string desc;
        public string sign;
        /***********/

        public OrderInfo(string productID, string orderNum, int price, string productName, string extInfo,
            int serverID, UInt64 roleID, string roleName, string productNameAndroid, string signInfo = "")
        {
            // Several fields are filled from the same argument so that both sets of keys carry it.
            // LitJson writes each public field under its own name, so renaming a field changes the
            // JSON key.
            this.productPrice = price;
            this.price = price;

            this.orderSerial = orderNum;
            this.orderNum = orderNum;

            this.productName = productName;
            this.productDesc = productName;

            this.gameServerId = serverID;
            this.channelServerId = serverID;


            this.extInfo = extInfo;
            this.ext = extInfo;

            this.productId = productID;

            this.roleId = roleID.ToString();
            this.roleID = roleID.ToString();

            // Each order is for a single unit, and goodNum below is set to match.
            this.productCount = 1;

            this.ExchangeRate = 10;

            this.Balance = "0";
            this.vip = "0";
            this.roleName = roleName;
            this.lv = "0";

            //***
            this.productNameAndroid = productNameAndroid;
            this.appId = WinSDKHelper.AppID;
            this.userId = 0L;
            this.deviceId = PlatformHelper.GetDeviceUDID();
            this.token = LoginData.GetAccountToken();
            this.appOrder = orderNum;
            this.verifySign = signInfo;
            this.channelId = 9L; //目前写死为9
            this.serverId = serverID;
            this.goodId = productID;
            this.goodNum = 1;
            this.goodInfo = productName;
            // Reads productPrice, which is set at the top of the constructor; moving that
            // assignment below this line would send 0.
            this.amount = productPrice;
            this.desc = productName;
            //***
        }
    }
    //+++

    public enum ProductType
    {
        NORMAL = 0,
        MONTHCARD = 1,
        GROTHFOUND = 2,
        FOREVERCARD = 3,
        ANYNUM = 4,
        SAMSARAFOUND = 5,
    }

    /// <summary>
    /// The product kinds the recharge list items tell apart, as ProductType values.
    /// </summary>
    public enum PRODUCT_TYPE
    {
        RPT_NORMAL = (int)ProductType.NORMAL,
        RPT_TIMES_LEAD = (int)ProductType.GROTHFOUND,
        RPT_ANYNUM_SELECT = (int)ProductType.ANYNUM,
    }

    /// <summary>
    /// Returns null when there is no main player. Each numeric part is written in hex with a
    /// minimum width, and the parts are joined without separators.
    /// </summary>
    public static string GetOrderID( int goodType )
    {
        Obj_MainPlayer mainPlayer = ObjManager.MainPlayer;
        if( mainPlayer == null )
        {
            return null;
        }

        int channelID = LoginData.GetChannelID();
        int serverID = PlayerPreferenceData.LastServer;
        UInt64 roleID = ObjManager.MainPlayer.GUID;
        string dateTime = DateTime.Now.ToString( "yyyyMMddhhmmss" );//年月日时分秒
        string randInt = UnityEngine.Random.Range( 0x0, 0xfff ).ToString( "x3" );//3个16进制数（0x000 到 0xffe）

        // E.g. channel 1, server 12, role GUID 255 and goodType 0 give "001" + "000c" +
        // "00000000000000ff" + "00", then 14 date digits and 3 random hex digits, 42 characters in
        // all. A value too large for its width makes its part longer and shifts everything after
        // it.
        string strOrderID = channelID.ToString( "x3" ) + serverID.ToString( "x4" ) + roleID.ToString( "x16" ) +
            goodType.ToString( "x2" ) + dateTime + randInt;

        return strOrderID;
    }

    /// <summary>
    /// Returns the JSON order string, or null when the row is missing, belongs to another recharge
    /// group, there is no main player, or serialization throws. The order number comes from
    /// GetOrderID with the row's ProductType.
    /// </summary>
    public static string CreateOrder( int tableID, int customPrice = -1 ) //customPrice == -1则不使用动态价格进行充值
    {
        Tab_Recharge tabInfo = TableManager.GetRechargeByID( tableID, 0 );
        if( tabInfo == null )
        {
            return null;
        }

        //判断充值数据是否属于本充值渠道
        if( tabInfo.Group != PlatformHelper.GetRechargeGroup() )
        {
            return null;
        }

        //确认角色存在
        Obj_MainPlayer mainPlayer = ObjManager.MainPlayer;
        if( null == mainPlayer )
        {
            return null;
        }

        // The price goes out multiplied by 100; e.g. a table price of 30 gives 3000. Only a
        // positive customPrice replaces it, so the default -1 and also 0 keep the table price.
        int price = (int)TableManager.ConvertToSingle( tabInfo.OverseasPrice ) * 100; //原始价格
        if( customPrice > 0 )  //动态价格
        {
            price = customPrice * 100;
        }

        OrderInfo orderInfo = new OrderInfo( tabInfo.ProductID, GetOrderID( tabInfo.ProductType ), price, tabInfo.ProductName, string.Empty,
            PlayerPreferenceData.LastServer, mainPlayer.GUID, mainPlayer.RoleName, tabInfo.ProductNameAndroid );
        try
        {
            string orderInfoStr = LitJson.JsonMapper.ToJson( orderInfo );
            return orderInfoStr;
        }
        catch
        {
            return null;
        }
    }

    /// <summary>
    /// Makes the same checks and output as the overload above, but the caller supplies the order
    /// number and the signature, and signInfo ends up in verifySign.
    /// </summary>
    public static string CreateOrder( int tableID, string orderID, string signInfo, int customPrice = -1 ) //customPrice == -1则不使用动态价格进行充值
    {
        Tab_Recharge tabInfo = TableManager.GetRechargeByID( tableID, 0 );
        if( tabInfo == null )
        {
            return null;
        }

        //判断充值数据是否属于本充值渠道
        if( tabInfo.Group != PlatformHelper.GetRechargeGroup() )
        {
            return null;
        }

        //确认角色存在
        Obj_MainPlayer mainPlayer = ObjManager.MainPlayer;
        if( null == mainPlayer )
        {
            return null;
        }

        // Unlike the other overload, this uses the row's Price rather than OverseasPrice; a
        // customPrice of 50 still becomes 5000.
        int price = tabInfo.Price * 100; //原始价格
        if( customPrice > 0 )  //动态价格
        {
            price = customPrice * 100;
        }

        OrderInfo orderInfo = new OrderInfo(tabInfo.ProductID, orderID, price, tabInfo.ProductName, string.Empty,
            PlayerPreferenceData.LastServer, mainPlayer.GUID, mainPlayer.RoleName, tabInfo.ProductNameAndroid, signInfo);
        try
        {
            string orderInfoStr = LitJson.JsonMapper.ToJson(orderInfo);
            return orderInfoStr;
        }
        catch
        {
            return null;
        }
    }

    /// <summary>
    /// Returns how many doubled normal recharges remain for a price tier. It returns 0 when the
    /// feature is closed or the price is not one of the eight tiers; e.g. 30 returns the 30 tier
    /// count and 29 returns 0. Prices are whole units, the same as the Tab_Recharge.Price that
    /// IsNeedShowRechargeTipToday passes in.
    /// </summary>
    public static int GetNormalDoubleTimes( int price )
    {
        if( !GameManager.PlayerDataPool.IsOpenRechargeDouble )
        {
            return 0;
        }

        if( 1 == price ) return GameManager.PlayerDataPool.Rechargedouble_Base_Yuan1_LeftTime;
        if( 6 == price ) return GameManager.PlayerDataPool.Rechargedouble_Base_Yuan6_LeftTime;
        if( 30 == price ) return GameManager.PlayerDataPool.Rechargedouble_Base_Yuan30_LeftTime;
        if( 50 == price ) return GameManager.PlayerDataPool.Rechargedouble_Base_Yuan50_LeftTime;
        if( 98 == price ) return GameManager.PlayerDataPool.Rechargedouble_Base_Yuan98_LeftTime;
        if( 198 == price ) return GameManager.PlayerDataPool.Rechargedouble_Base_Yuan198_LeftTime;
        if( 328 == price ) return GameManager.PlayerDataPool.Rechargedouble_Base_Yuan328_LeftTime;
        if( 648 == price ) return GameManager.PlayerDataPool.Rechargedouble_Base_Yuan648_LeftTime;

        return 0;
    }

    /// <summary>
    /// Uses the same tier lookup as GetNormalDoubleTimes, but it is gated on the activity running
    /// and reads the activity counters.
    /// </summary>
    public static int GetActivityDoubleTimes( int price )
    {
        if( !GameManager.PlayerDataPool.IsInRechargedoubleActivity )
        {
            return 0;
        }

        if( 1 == price ) return GameManager.PlayerDataPool.Rechargedouble_Activity_Yuan1_LeftTime;
        if( 6 == price ) return GameManager.PlayerDataPool.Rechargedouble_Activity_Yuan6_LeftTime;
        if( 30 == price ) return GameManager.PlayerDataPool.Rechargedouble_Activity_Yuan30_LeftTime;
        if( 50 == price ) return GameManager.PlayerDataPool.Rechargedouble_Activity_Yuan50_LeftTime;
        if( 98 == price ) return GameManager.PlayerDataPool.Rechargedouble_Activity_Yuan98_LeftTime;
        if( 198 == price ) return GameManager.PlayerDataPool.Rechargedouble_Activity_Yuan198_LeftTime;
        if( 328 == price ) return GameManager.PlayerDataPool.Rechargedouble_Activity_Yuan328_LeftTime;
        if( 648 == price ) return GameManager.PlayerDataPool.Rechargedouble_Activity_Yuan648_LeftTime;

        return 0;
    }

    /// <summary>
    /// Stores today as a day number for IsNeedShowRechargeTipToday to compare against. Nothing else
    /// in this class writes it, so the tip keeps being due until this is called.
    /// </summary>
    public static void SetAlreadyTipToday()
    {
        PlayerPreferenceData.RechargeTipDay = Utils.DateToNumeralDay( DateTime.Now );
        return;
    }

    /// <summary>
    /// Returns false once today's tip has been recorded. Otherwise it returns true as soon as any
    /// normal-type product in this recharge group that is not on the ignore list still has a normal
    /// or activity double count left.
    /// </summary>
    public static bool IsNeedShowRechargeTipToday()
    {
        int lastTipDay = PlayerPreferenceData.RechargeTipDay;
        int curDay = Utils.DateToNumeralDay( DateTime.Now );
        if( lastTipDay == curDay )
        {
            return false;
        }

        foreach( KeyValuePair<int, List<Tab_Recharge>> kvp in TableManager.GetRecharge() )
        {
            // Only the first row listed under each id is checked.
            Tab_Recharge tabInfo = kvp.Value[0];

            //判断充值数据是否属于本充值渠道
            if( tabInfo.Group != PlatformHelper.GetRechargeGroup() )
            {
                continue;
            }

            //是否屏蔽了该充值项
            if( LoginData.listRechargeIgnore.Contains( tabInfo.Id ) )
            {
                continue;
            }

            if( (int)ProductType.NORMAL == tabInfo.ProductType )
            {
                if( GetNormalDoubleTimes( tabInfo.Price ) > 0 ) return true;
                if( GetActivityDoubleTimes( tabInfo.Price ) > 0 ) return true;
            }
            else
            {
                continue;
            }
        }

        return false;
    }
}
