/// <summary>
/// Scene classes GameManager.RunningScene is compared with.
/// </summary>
public class RunningScenceType
{
    /// <summary>
    /// The challenge (offline PK) copy scene, which the challenge reward leaves.
    /// </summary>
    public const int COPYSCENCE = 13;
}
