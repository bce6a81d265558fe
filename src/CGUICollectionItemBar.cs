/*
 * Renders one row of the item collection scroll list from a CItemCollectionBarData. A row is
 * either a title row, with a star gauge for the rank and a count text, or a row of nine icon slots
 * with new markers. Child objects are looked up lazily on the first SetData. Every icon gets the
 * same click delegate, with the item as the parameter, or null for empty and title slots.
 */
using System;
using UnityEngine;

public class CGUICollectionItemBar : cUIScrollListBase {
    private GameObject MemObj;
    private GameObject MemTite;
    private UITexture[] MemTex;
    private UISprite[] MemNew;
    private GameObject[] MemIcon;
    private UILabel MemCountText;
    private UISprite MemStar;
    private CItemCollectionBarData MemData;

    public CGUICollectionItemBar() {
        // Nine slots, matching the nine-entry arrays of CItemCollectionBarData and the children
        // Icon0 to Icon8.
        this.MemTex = new UITexture[9];
        this.MemNew = new UISprite[9];
        this.MemIcon = new GameObject[9];
        return;
    }

    public void Init() {
        this.MemObj = base.gameObject;
        var iconIndex = 0;
        while (iconIndex < this.MemTex.Length) {
            // Each IconN child must contain Tex and New children.
            this.MemIcon[iconIndex] = this.MemObj.transform.FindChild("Icon" + iconIndex).gameObject;
            this.MemTex[iconIndex] = this.MemObj.transform.FindChild("Icon" + iconIndex + "/Tex").GetComponent<UITexture>();
            this.MemNew[iconIndex] = this.MemObj.transform.FindChild("Icon" + iconIndex + "/New").GetComponent<UISprite>();
            iconIndex++;
        }

        this.MemTite = this.MemObj.transform.FindChild("Title").gameObject;
        this.MemStar = this.MemTite.transform.FindChild("Star_Img").GetComponent<UISprite>();
        this.MemCountText = this.MemTite.transform.FindChild("Number_Text").GetComponent<UILabel>();
        return;
    }

    public void SetData(CItemCollectionBarData data, UIEventListener.VoidDelegate Delegate) {
        // A null MemObj means Init has not run yet, so the first bind performs the lookups.
        if (this.MemObj == null) {
            this.Init();
        }

        this.MemData = data;
        if (this.MemData.MemIsTitle) {
            this.MemTite.gameObject.SetActive(true);
            var iconIndex = 0;
            while (iconIndex < this.MemTex.Length) {
                this.MemTex[iconIndex].gameObject.SetActive(false);
                this.MemNew[iconIndex].gameObject.SetActive(false);
                // Title rows hide every icon but keep the delegate attached, so the handler can be
                // called with a null parameter.
                UIEventListener.Get(this.MemIcon[iconIndex].gameObject).parameter = null;
                UIEventListener.Get(this.MemIcon[iconIndex].gameObject).onClick = Delegate;
                iconIndex++;
            }

            // A rank up to 6 fills the six-star sprite in proportion; for example, rank 4 gives
            // fillAmount 4/6, about 0.667. Higher ranks switch to the plus sprite, filled
            // completely.
            if (this.MemData.MemRank <= 6) {
                this.MemStar.fillAmount = this.MemData.MemRank / 6f;
                this.MemStar.spriteName = "Common_Star6";
            }
            else {
                this.MemStar.fillAmount = 1f;
                this.MemStar.spriteName = "Common_Star6Plus";
            }

            // The filled width places the count label. For example, with a star width of 120 and
            // rank 3, the width is 60, so the label sits 70 units right of the star.
            var starWidth = 0f;
            if (this.MemData.MemRank <= 6) {
                starWidth = this.MemStar.width / 6f * this.MemData.MemRank;
            }
            else {
                starWidth = this.MemStar.width;
            }

            this.MemCountText.transform.localPosition = new Vector3(this.MemStar.transform.localPosition.x + starWidth + 10f, this.MemCountText.transform.localPosition.y, this.MemCountText.transform.localPosition.z);
            this.SetCount();
        }
        else {
            this.MemTite.gameObject.SetActive(false);
            var iconIndex = 0;
            while (iconIndex < this.MemTex.Length) {
                // A null entry is an empty slot.
                if (this.MemData.MemData[iconIndex] != null) {
                    this.MemTex[iconIndex].gameObject.SetActive(true);
                    this.MemTex[iconIndex].sellectTextureNum = this.MemData.MemData[iconIndex].IconNumber;
                    // When the collection manager has an entry for the item code, its New flag
                    // overwrites the flag stored in the shared data object. Otherwise, the stored
                    // flag is kept.
                    var serverCollection = CSingleton<CCollectionManager>.GetInst.CheckItemCollection(((uint)this.MemData.MemData[iconIndex].Code));
                    if (serverCollection != null) {
                        this.MemData.MemIsNew[iconIndex] = serverCollection.New;
                    }

                    if (this.MemData.MemIsNew[iconIndex]) {
                        this.MemNew[iconIndex].gameObject.SetActive(true);
                    }
                    else {
                        this.MemNew[iconIndex].gameObject.SetActive(false);
                    }

                    // The click handler receives the CBaseItem itself.
                    UIEventListener.Get(this.MemIcon[iconIndex].gameObject).parameter = this.MemData.MemData[iconIndex];
                    UIEventListener.Get(this.MemIcon[iconIndex].gameObject).onClick = Delegate;
                }
                else {
                    this.MemTex[iconIndex].gameObject.SetActive(false);
                    this.MemNew[iconIndex].gameObject.SetActive(false);
                    UIEventListener.Get(this.MemIcon[iconIndex].gameObject).parameter = null;
                    UIEventListener.Get(this.MemIcon[iconIndex].gameObject).onClick = Delegate;
                }

                iconIndex++;
            }
        }

        return;
    }

    private void SetCount() {
        // Shows the value from GetItemNowCnt for this tab and rank, then " / " and ItemCnt.
        this.MemCountText.text = string.Concat(CSingleton<CCollectionManager>.GetInst.GetItemNowCnt(this.MemData.Tab, this.MemData.MemRank), " / ", this.MemData.ItemCnt);
        return;
    }
}
