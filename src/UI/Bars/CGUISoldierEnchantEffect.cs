using UnityEngine;

/// <summary>
/// The enchant result effect: shows the result type's text and removes itself after a while.
/// </summary>
public class CGUISoldierEnchantEffect : MonoBehaviour
{
    public int MemType;
    public int MemRank;
    public int MemValue;
    private float MemLifeTime = 2.5f;

    public void Init()
    {
        gameObject.SetActive(true);
    }

    public void SetEffect(int type_, int rank_, int value_, int count_)
    {
        MemType = type_;
        MemRank = rank_;
        MemValue = value_;
        Transform text = transform.FindChild("Label");
        if (text != null)
        {
            text.GetComponent<UILabel>().text = "+" + value_;
        }
        Destroy(gameObject, MemLifeTime * count_);
    }
}
