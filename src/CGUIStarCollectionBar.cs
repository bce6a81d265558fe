/*
 * Fills one recycled row of a star goal list with an icon, a title, a reward text and a block
 * overlay.
 */
using UnityEngine;

public class CGUIStarCollectionBar : cUIScrollListBase
{
    private GameObject MemObj;

    private UITexture MemTex;
    private UILabel MemTitle;
    private UILabel MemReward;
    private GameObject MemBlock;

    public CGUIStarCollectionBar()
    {

    }

    public void SetData(CStarData data_)
    {
        // Parts are looked up on first use only, since the same row object is reused for different
        // entries.
        if (null == MemObj)
        {
            MemObj = this.gameObject;
            Init();
        }

        MemTex.sellectTextureNum = data_.IconNumber;
        MemTitle.text = data_.Title[(int)CStringManager.MemStringType];
        MemReward.text = data_.Text[(int)CStringManager.MemStringType];

        // The overlay shows when the entry's state is 2 and hides otherwise, so a reused row does
        // not keep the previous entry's overlay.
        if (CSingleton<CStarDataManager>.GetInst.GetStarDataState(data_.ID) == 2)
        {
            MemBlock.SetActive(true);
        }
        else
        {
            MemBlock.SetActive(false);
        }
        
    }

    public void Init()
    {
        MemTex = MemObj.transform.FindChild("Texture").GetComponent<UITexture>();
        MemTitle = MemObj.transform.FindChild("Label_Name").GetComponent<UILabel>();
        MemReward = MemObj.transform.FindChild("Label_Item").GetComponent<UILabel>();
        MemBlock = MemObj.transform.FindChild("Sprite").gameObject;
    }
}
