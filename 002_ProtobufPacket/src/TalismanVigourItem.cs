/// <summary>
/// Plain data holder for one talisman's casting state, with no logic. Every field is 0 or false
/// until a caller sets it.
/// </summary>
public class TalismanVigourItem 
{
	#region memeber variable

    private int m_TalismanId;//法宝ID   
    private int m_CastingExp;
    private int m_CastingLevel;
    private bool m_IsActive;
	#endregion
	public TalismanVigourItem(){}

	public int TalismanId
    {
        get { return m_TalismanId; }
        set { m_TalismanId = value; }
    }
    public int CastingExp
    {
        get { return m_CastingExp; }
        set { m_CastingExp = value; }
    }
    public int CastingLevel
    {
        get { return m_CastingLevel; }
        set { m_CastingLevel = value; }
    }
    public bool IsActive
    {
        get { return m_IsActive; }
        set { m_IsActive = value; }
    }

}
