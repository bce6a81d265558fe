/*
 * A lazily created singleton holding the manual-skill state and a CBMBattleSkill; Init creates
 * that plane's effect and Update forwards each update to it.
 */
using UnityEngine;
using System.Collections.Generic;

public class CSkillManager
{
	private static CSkillManager __MyInstance = null;	//  싱글톤코드 추가 

	public bool				 MemFriend = false;
	public List< long >		 MemManualReady = new List< long >();


	public class ReserveManual
	{
		public long ChrPK;
		public int Action;


	}
	public ReserveManual MemReserveManual = new ReserveManual();


	public CBMBattleSkill	MemBtSkillPlane = new CBMBattleSkill();



	public static CSkillManager	Get
	{
		get
		{
			if(null == __MyInstance )
			{
				__MyInstance = new CSkillManager();
			}
			return __MyInstance;
		}
	}

	public void				Init()
	{
		Get.MemBtSkillPlane.CreateEffect();
	}
	public void				Update()
	{
		MemBtSkillPlane.Update();
	}
}
