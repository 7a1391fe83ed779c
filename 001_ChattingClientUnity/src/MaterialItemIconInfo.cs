/*
 * Shows one material item in a list. SetIcon takes a MaterialItemInfo, keeps its own copy made
 * with GameUtil.DeepCopy, looks the item up in the unique material table and fills whichever
 * display widgets are assigned. It also decides whether the item is locked against the UniqueAdmin
 * on MessageEventObject. A click forwards the stored copy to MessageEventObject as
 * "OnClickMaterialItemPopup", and DefaultItem just hides the entry.
 */
using UnityEngine;
using System;

public class MaterialItemIconInfo : InfiniteObjectInfo
{
    public UISprite m_Sprite_ItemIcon;
    public UISprite m_IconBG;
    public UILabel m_LabelName;
    public UISprite m_Star;
    public UISprite m_SpriteNew;
    public UILabel m_LabelCount;

    UniqueMaterialProperty m_ItemProperty;

	public GameObject m_LockSprite;

    MaterialItemInfo m_ItemInfo;
    public MaterialItemInfo Info { get { return m_ItemInfo; } }

	UniqueAdmin m_UniqueAdmin;

    private void Awake()
    {
        
    }

    private void OnObjClickPopup()
    {
        MessageEventObject.SendMessage("OnClickMaterialItemPopup", m_ItemInfo , SendMessageOptions.DontRequireReceiver);
    }
	
    public void SetIcon(MaterialItemInfo info)
    {
        // MessageEventObject must carry a UniqueAdmin component. Its UniqueType and character
        // index drive both lock checks below.
        m_UniqueAdmin = MessageEventObject.GetComponent<UniqueAdmin>();

        e_ItemType type = m_UniqueAdmin.UniqueType;

        m_ItemInfo = new MaterialItemInfo();
        GameUtil.DeepCopy(info, m_ItemInfo);

        // The lookup uses the copied index, and the property is read without a null check, so the
        // index must exist in the table.
        m_ItemProperty = Table<UniqueMaterialTable, UniqueMaterialProperty>.GetProperty(m_ItemInfo.Index);

        if (m_Sprite_ItemIcon != null)
            m_Sprite_ItemIcon.spriteName = m_ItemProperty.Icon_Name;

        if (m_Star != null)
            m_Star.spriteName = PetTable.GetStarSpriteName(m_ItemProperty.Star);
            

        if (m_LabelName != null)
            m_LabelName.text = string.Format("{0}", m_ItemProperty.Name);

        if (m_SpriteNew != null)
            m_SpriteNew.gameObject.SetActive((info.eNew == e_New.New) ? true : false);
        
        if (m_LabelCount != null)
            m_LabelCount.text = String.Format("X{0}", info.Count);

		// SlotType != UniqueType 인가..
		// 인 경우 lock
		// 희귀석 소환일 경우 희귀소환용과 일반소환용 체크

		m_LockSprite.SetActive(false);
		// The lock is cleared just before the first test, so a lock from an earlier SetIcon call
		// does not carry over. Unlike the other widgets, m_LockSprite must be assigned.
		if (m_ItemProperty.UniqueType != (int)type)
		{
			m_LockSprite.SetActive(true);
		}
		// 희귀석 소환용과 일반소환용 체크
		// 마테리얼타입 : 2 == 소환석
		// 유니크타입   : 103 == 탈혼석 = 탈혼석 중에서 소환석
		// 플레이어가 가진 캐릭터의 원혼석만 나오기 때문에 m_ItemProperty.CharID == m_UniqueAdmin.m_CharacterDatainfo.Index
		if (m_ItemProperty.MaterialType == 2 && m_ItemProperty.UniqueType == 103 && m_ItemProperty.CharID != m_UniqueAdmin.m_CharacterDatainfo.Index)
		{
				// Locks a material of the type pair described above when its CharID differs from
				// the admin character's index, e.g. CharID 12 against character 7. Once either
				// test sets the lock, it stays set.
				m_LockSprite.SetActive(true);
		}

    }

	public void DefaultItem()
	{
		gameObject.SetActive(false);
	}
}
