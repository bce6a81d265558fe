/*
 * Tutorial overlay with two alternative panels. Init caches 1_Set and 2_Set and hides both, and
 * Open(value) opens the window, hides both again and then shows only the panel at index value.
 */
using UnityEngine;

public class CGUIQuestTutorial : INGUIWin
{
    GameObject[] MemTypeOBJ = new GameObject[2];

	public CGUIQuestTutorial()
	{
		
	}
		
	public override bool BeforeLoading()
	{
		return base.BeforeLoading();
	}
	public override void Init()
	{
        // Both children must exist under MemWin, since .gameObject on a missing child throws.
        MemTypeOBJ[0] = MemWin.transform.FindChild("1_Set").gameObject;
        MemTypeOBJ[1] = MemWin.transform.FindChild("2_Set").gameObject;

        ALLClose();

		base.Init();
	}

    void ALLClose()
    {
        for (int i = 0; i < MemTypeOBJ.Length; ++i)
        {
            MemTypeOBJ[i].SetActive(false);
        }
    }

	public override void LanguageSetting()
	{
		MemLanguageType = CStringManager.MemStringType;
	}
	public override void Open()
	{
		base.Open();
	}

    public override void Open(object value_)
    {
        Open();
        
        ALLClose();

        // value_ must be a boxed int of 0 or 1; any other type fails the cast and any other number
        // falls outside the two-slot array.
        int value = (int)value_;

        MemTypeOBJ[value].SetActive(true);
    }

	public override void Close()
	{
		base.Close();
	}
	public override void Destroy()
	{
		base.Destroy();
	}
	public override void Update()
	{
	
	}
}
