using LitJson;

/// <summary>
/// The role report the platform SDK takes when a role is created or enters the game: one JSON
/// object of strings.
/// </summary>
public class SubmitRoleData
{
    /// <summary>
    /// Empty when there is no role to report (no guid or no name).
    /// </summary>
    public static string CreatRoleInfo(ulong roleID, string roleName, string roleLevel, int serverID, string serverName, string vipLevel, string balance, string createTime, string extra)
    {
        if (roleID == 0 || string.IsNullOrEmpty(roleName))
        {
            return string.Empty;
        }
        JsonData data = new JsonData();
        data["roleId"] = roleID.ToString();
        data["roleName"] = roleName;
        data["roleLevel"] = roleLevel;
        data["serverId"] = serverID.ToString();
        data["serverName"] = serverName;
        data["vipLevel"] = vipLevel;
        data["balance"] = balance;
        data["roleCreateTime"] = createTime;
        data["extra"] = extra;
        return data.ToJson();
    }
}
