using Games.GlobeDefine;

/// <summary>
/// One red envelope: who sent it, where (channel), in which money, how much is left, and who has
/// grabbed how much. Robber slots hold ulong.MaxValue while empty.
/// </summary>
public class HongBao
{
    public const int MAX_ROBBER = 20;

    public enum RECORD_TYPE
    {
        RECORD_TYPE_BIG = 0,
    }

    public ulong Guid = ulong.MaxValue;
    public string SenderName = string.Empty;
    public string Desc = string.Empty;
    /// <summary>See RECORD_TYPE.</summary>
    public int Type = (int)RECORD_TYPE.RECORD_TYPE_BIG;
    /// <summary>See CHANNEL.</summary>
    public short Channel = (short)CHANNEL.HONGBAO_CHANNEL_NONE;
    /// <summary>See MONEYTYPE.</summary>
    public int MoneyType = (int)MONEYTYPE.HONGBAO_MONEYTYPE_GCOIN;
    /// <summary>Money still in the envelope.</summary>
    public int Money = 0;
    /// <summary>How many players can grab it.</summary>
    public int MaxCount = 0;
    public ulong[] RobbersGuild = new ulong[MAX_ROBBER];
    public string[] RobbersName = new string[MAX_ROBBER];
    public int[] RobbersMoney = new int[MAX_ROBBER];

    public HongBao()
    {
        for (int i = 0; i < MAX_ROBBER; i++)
        {
            RobbersGuild[i] = ulong.MaxValue;
            RobbersName[i] = string.Empty;
            RobbersMoney[i] = 0;
        }
    }

    public int GetRobberCount()
    {
        int count = 0;
        for (int i = 0; i < RobbersGuild.Length; i++)
        {
            if (RobbersGuild[i] != ulong.MaxValue)
            {
                ++count;
            }
        }
        return count;
    }

    public bool IsRobbedByPlayer(ulong guid)
    {
        return guid != ulong.MaxValue && System.Array.IndexOf(RobbersGuild, guid) >= 0;
    }

    /// <summary>What the player grabbed, 0 if nothing.</summary>
    public int GetRobberMoney(ulong guid)
    {
        int index = guid == ulong.MaxValue ? -1 : System.Array.IndexOf(RobbersGuild, guid);
        return index >= 0 && index < RobbersMoney.Length ? RobbersMoney[index] : 0;
    }

    /// <summary>Money grabbed so far by everyone.</summary>
    public int GetAllRobberMoney()
    {
        int total = 0;
        for (int i = 0; i < RobbersGuild.Length && i < RobbersMoney.Length; i++)
        {
            if (RobbersGuild[i] != ulong.MaxValue)
            {
                total += RobbersMoney[i];
            }
        }
        return total;
    }

    /// <summary>
    /// A gcoin envelope holds yuanbao; any other holds bound yuanbao (gift tickets).
    /// </summary>
    public string GetMoneyTypeName()
    {
        if (MoneyType == (int)MONEYTYPE.HONGBAO_MONEYTYPE_GCOIN)
        {
            return Utils.GetCurrencyTypeName(CURRENCY_TYPE.CURRENCY_TYPE_YUANBAO);
        }
        return Utils.GetCurrencyTypeName(CURRENCY_TYPE.CURRENCY_TYPE_YUANBAO_BIND);
    }
}
