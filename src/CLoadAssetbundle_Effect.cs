/// <summary>
/// Effect loading always reports complete, returning 1 for any arguments.
/// </summary>
public class CLoadAssetbundle_Effect
{
    public float Load(string chrName_, string name_)
    {
        return 1f;
    }
}
