using System.Collections.Generic;

/// <summary>
/// The latest bullet comments, oldest first, at most MAX_BARRAGE of them. Views listen on
/// delBarrageChanged to show each new one.
/// </summary>
public class BarrageList
{
    public const int MAX_BARRAGE = 50;

    public delegate void BarrageChanged(Barrage barrage);
    public BarrageChanged delBarrageChanged;

    public Queue<Barrage> m_BarrageList = new Queue<Barrage>();

    public void AddBarrage(Barrage barrage)
    {
        if (null == barrage)
        {
            return;
        }
        m_BarrageList.Enqueue(barrage);
        while (m_BarrageList.Count > MAX_BARRAGE)
        {
            m_BarrageList.Dequeue();
        }
        if (null != delBarrageChanged)
        {
            delBarrageChanged(barrage);
        }
    }

    public void CleanUp()
    {
        m_BarrageList.Clear();
    }
}
