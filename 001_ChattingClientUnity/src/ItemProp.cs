/*
 * Component that ties an ItemProperty and an equipment slot to an owning Character, plus a hitlist
 * of Characters.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// 아이템의 데이터를 관리하는 커포넌트.
/// </summary>
public class ItemProp : MonoBehaviour
{
    private Character m_owner;
    public EquipSlotType m_equipSlot;
    public Character Owner { get { return m_owner; } set { m_owner = value; } }

    public ItemProperty property;
    public List<Character> hitlist = new List<Character>();
}
