/*
 * Holds an enum of icon names and, on Start, loads a Material from Resources under Textures/Icon/
 * named after the enum value.
 */
using UnityEngine;

public class CIconLinkWidget : MonoBehaviour {
	string MemTextureName = string.Empty;
	
	enum eTextureName 
	{
		None = 0,
		Icon_Character_1,
		Icon_Character_2,
		Icon_Character_3,
		Icon_equip1,
		Icon_equip2,
		Icon_equip3,
		Icon_GuildEmblem_1,
		Icon_GuildEmblem_2,
		Icon_GuildEmblem_3,
		Icon_NPC_Quest_Sige_1,
		Icon_NPC_Quest_Sige_2,
		Icon_NPC_Quest_Sige_3,
		Icon_Shop_1,
		Icon_Shop_2,
		Icon_Shop_3,
		Icon_Skill_1,
		Icon_Skill_2,
		Icon_Skill_3,
	};
	
	eTextureName MemTexName;

	// Use this for initialization
	void Start () {
		UITexture tex = gameObject.GetComponent<UITexture>();
		
		// Enum ToString gives the member name. For example, Icon_Shop_2 builds the path
		// Textures/Icon/Icon_Shop_2, and the default None builds Textures/Icon/None.
		Resources.Load("Textures/Icon/" + MemTexName.ToString(), typeof(Material));
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
