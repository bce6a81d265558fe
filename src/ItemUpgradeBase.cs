using UnityEngine;

/// <summary>
/// Shared base for upgrade panels; every hook is an empty default, so a subclass only overrides the
/// ones it needs.
/// </summary>
public abstract class ItemUpgradeBase {
    private GameObject m_RootGameObject;

    /// <summary>
    /// 초기 설정.
    /// </summary>
    public virtual void Init() {
    }

    /// <summary>
    /// 갱신될 때 호출
    /// </summary>
    public virtual void Open() {
    }

    /// <summary>
    /// 갱신될 때 호출
    /// </summary>
    public virtual void Open(UIScrollView2 _scroll2) {
        
    }

    /// <summary>
    /// Overload for panels that are driven by the multi-column scroll view.
    /// </summary>
    public virtual void Open(UIScrollView3 _scroll3) {
    }

    public virtual void Close() {

    }

    public virtual void Destroy() {

    }
}
