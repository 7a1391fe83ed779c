/*
 * Game state for the pet combine popup. Its caller sets Pet and Type, and PetCombineSequence reads
 * them after Enter loads its prefab. Exit lets the window manager fall back and then removes the
 * prefab.
 */
using System;
using UnityEngine;

public class PetCombineState : GameState
{
	public enum Combine_Type
	{
		FixedCombine	= 0,
		RandomCombine	= 1
	}
	
	PetInfo m_Pet;
	Combine_Type m_Type;
	public PetInfo Pet
	{
		get
		{ return m_Pet; }
		
		set
		{ m_Pet = value; }
		
	}
	
	public Combine_Type Type
	{
		get
		{ return m_Type; }
		
		set
		{ m_Type = value; }
		
	}

	void Awake()
	{
		Statetype		= StateType.Game_PetCombineUIState;
		UIPrefabsName	= "GameSquence/Pet_Combine";
		PopupWindow     = true;
	}

	public override void Enter()
	{						
		SetUIPrefabs<PetCombineSequence>();		
		AddWindowFocus();				
	}
	
	public void showwindow()
	{
		
	}

	public override void Exit()
	{
		WindowManager.Instance.FallBack();
		RemoveUIPrefabs();
	}
}
