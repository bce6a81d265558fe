/// <summary>
/// Lazily creates one shared T for each closed type on the first GetInst. DestroyInst swaps in a
/// fresh T instead of leaving null.
/// </summary>
public class CSingleton<T> where T : class, new()
{
    protected static T m_Inst;

    public virtual void DestroyInst()
    {
        m_Inst = null;
        m_Inst = new T();
    }

    public static T GetInst
    {
        get
        {
            if (m_Inst == null)
            {
                m_Inst = new T();
            }

            return m_Inst;
        }
    }
}
