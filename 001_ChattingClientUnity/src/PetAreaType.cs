/*
 * Serializable holder grouping an area object with its type and disabled sprites.
 */
using UnityEngine;
using System;
[Serializable]
public class PetAreaType
{
	public GameObject	m_Object;
	public UISprite		m_SpriteType;
	public UISprite 	m_SpriteDisable;
}
