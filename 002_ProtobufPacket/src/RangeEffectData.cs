/// <summary>
/// Holds a type, two integer parameters and a time, set once by the constructor as public fields.
/// </summary>
public class RangeEffectData
{
    public int m_nType;
    public int m_nPara1;
    public int m_nPara2;
    public float m_fTime;
    public RangeEffectData(int _nType, int _nPara1, int _nPara2, float _fTime)
    {
        m_nType = _nType;
        m_nPara1 = _nPara1;
        m_nPara2 = _nPara2;
        m_fTime = _fTime;
    }
}
