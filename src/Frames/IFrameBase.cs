/// <summary>
/// Base of every frame (scene handler) that CFrameManager runs: Initialize and LanguageSetting when
/// the frame is made, AfterLoad until it reports ready, FadeInEnd once the fade-in is over, then
/// Update and Render each frame; Release when the next scene load starts and Destroy at shutdown.
/// </summary>
public class IFrameBase
{
    public virtual void Initialize()
    {
    }

    /// <summary>
    /// The frame change waits at this step until it returns true.
    /// </summary>
    public virtual bool AfterLoad()
    {
        return true;
    }

    public virtual void FadeInEnd()
    {
    }

    public virtual void Update()
    {
    }

    public virtual void Render()
    {
    }

    public virtual void Release()
    {
    }

    public virtual bool Create()
    {
        return true;
    }

    public virtual void Destroy()
    {
    }

    public virtual void LanguageSetting()
    {
    }

    protected static void Destroy(UnityEngine.Object obj_)
    {
        UnityEngine.Object.Destroy(obj_);
    }

    protected static void DestroyImmediate(UnityEngine.Object obj_, bool allowDestroyingAssets_ = false)
    {
        UnityEngine.Object.DestroyImmediate(obj_, allowDestroyingAssets_);
    }
}
