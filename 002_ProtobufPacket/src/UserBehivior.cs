/*
 * Holds string constants, each starting with a two-digit step number and an underscore; variants
 * of a step add a letter after the number (08_A, 10_A, 10_B), and three error entries carry
 * composite-format placeholders.
 */
using UnityEngine;

public class UserBehivior
{
    public const string GameStart = "01_GameStart";
    public const string PlayCG = "02_PlayCG";
    public const string BeginUpdateRes = "03_BeginUpdateRes";

    public const string AskServerList = "04_AskServerList";
    public const string BeginLoadRes = "05_BeginLoadRes";
    public const string SDKLogin = "06_SDKlogin";

    public const string SDKGetToken = "07_SDKGetToken";
    public const string VerifyToken = "08_VerifyToken";
    public const string FinishVerifyToken = "09_FinishVerifyToken";

    public const string EnterRoleWindow = "10_EnterRoleWindow";
    public const string ClickEnterGame = "11_ClickEnterGame";

    public const string EnterFirstScene = "12_EnterFirstScene";
    public const string EnterMainCity = "13_EnterMainCity";

    public const string EnterCreateRole = "10_A_EnterCreateRole";
    public const string CreateRole = "10_A_CreateRole";
    public const string EnterChooseRole = "10_B_EnterChooseRole";
    public const string ChooseRole = "10_B_ChooseRole";
    /// <summary>
    /// Two placeholders, so string.Format with this value needs at least two arguments or it throws
    /// a FormatException; LoginResultError and CreateRoleError need one, and ChooseRoleError has
    /// none.
    /// </summary>
    public const string VerifyTokenError = "08_A_VerifyTokenError:{0},{1}";
    public const string LoginResultError = "08_A_LoginResultError:{0}";
    public const string CreateRoleError = "10_A_CreateRoleError:{0}";
    public const string ChooseRoleError = "10_B_ChooseRoleError";
}
