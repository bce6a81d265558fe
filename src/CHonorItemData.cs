/*
 * Holds a type code and a required count. The copy constructor copies both values from another
 * instance, which must not be null.
 */
using System;
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;

public class CHonorItemData
{
	public int Type;		//0:성 1:원 2:농사
	public ObscuredInt Count; //요구치
	
	public CHonorItemData()
	{
		Type = 0;
		Count = 0;
	}
	
	public CHonorItemData(CHonorItemData data_)
	{
		Type = data_.Type;
		Count = data_.Count;
	}
	
	public CHonorItemData(int type_,int count_)
	{
		Type = type_;
		Count = count_;
	}
}
