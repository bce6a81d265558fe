/*
 * Tutorial overlay with five alternative panels, 1_Set through 5_Set. Init caches them and hides
 * them all, and Open(value) opens the window, hides every panel again and shows only the one at
 * index value.
 */
using UnityEngine;

public class CGUISoldierEvolutionTutorial : INGUIWin
{
    GameObject[] MemTypeOBJ = new GameObject[5];

	public CGUISoldierEvolutionTutorial()
	{
		
	}
		
	public override bool BeforeLoading()
	{
		return base.BeforeLoading();
	}
	public override void Init()
	{
        // All five children must exist under MemWin, since .gameObject on a missing child throws.
        MemTypeOBJ[0] = MemWin.transform.FindChild("1_Set").gameObject;
        MemTypeOBJ[1] = MemWin.transform.FindChild("2_Set").gameObject;
        MemTypeOBJ[2] = MemWin.transform.FindChild("3_Set").gameObject;
        MemTypeOBJ[3] = MemWin.transform.FindChild("4_Set").gameObject;
        MemTypeOBJ[4] = MemWin.transform.FindChild("5_Set").gameObject;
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

        // value_ must be a boxed int from 0 to 4; another type fails the cast and another number
        // indexes outside the array.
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
