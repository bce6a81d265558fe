using UnityEngine;

/// <summary>
/// A row of the soldier collection list: the star reward bar (the first row), a category title,
/// or up to nine soldiers, each clickable by its code and greyed until collected.
/// </summary>
public class CollectionSoldierBar : MonoBehaviour
{
	private const int SLOT_COUNT = 9;

	private CGUIStarCollection MemStarCollection;

	public void SetData(CCollectionSoldierScroll data_, UIEventListener.VoidDelegate click_, bool star_)
	{
		GameObject starObj = transform.FindChild("Star").gameObject;
		GameObject titleObj = transform.FindChild("Title").gameObject;
		GameObject soldierObj = transform.FindChild("Soldier").gameObject;
		starObj.SetActive(star_);
		titleObj.SetActive(!star_ && data_.MemTitle);
		soldierObj.SetActive(!star_ && !data_.MemTitle);

		if (star_)
		{
			if (MemStarCollection == null)
			{
				MemStarCollection = new CGUIStarCollection();
				MemStarCollection.Init(starObj, Common.eStarType.Collection);
			}
			StarDataUpdate();
			return;
		}
		if (data_.MemTitle)
		{
			return;
		}

		for (int i = 0; i < SLOT_COUNT; i++)
		{
			uint code = data_.MemSoldierData[i];
			GameObject slot = soldierObj.transform.FindChild("Soldier_" + i).gameObject;
			slot.SetActive(code != 0);
			UIEventListener.Get(slot).parameter = code;
			UIEventListener.Get(slot).onClick = click_;
			if (code == 0)
			{
				continue;
			}
			MercenaryBase mercenary = CSingleton<COtherXMLParser>.GetInst.GetMercenaryData(code);
			if (mercenary != null)
			{
				slot.GetComponent<UITexture>().sellectTextureNum = mercenary.MemTexture;
			}
			slot.transform.FindChild("Lock").gameObject.SetActive(!CSingleton<CCollectionManager>.GetInst.CheckSoldier(code));
		}
	}

	/// <summary>Refreshes the star reward bar (count, gauge and reward button).</summary>
	public void StarDataUpdate()
	{
		if (MemStarCollection != null)
		{
			MemStarCollection.DataUpdate();
		}
	}
}
