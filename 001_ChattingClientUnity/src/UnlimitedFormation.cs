/*
 * Handles one formation slot in the unlimited mode. SetUI binds character data and a formation,
 * shows a lock when the character has no UID, and fetches the slot's list index from
 * UnlimitedManager. EquipState swaps the level label for a rotating effect sprite, and a click
 * forwards the slot to m_MessageObject.
 */
using UnityEngine;

public class UnlimitedFormation : MonoBehaviour
{
    //NGUI
    public UISprite m_CharacterSprite;

    public 	UILabel	m_CharacterLevel;

    public GameObject m_LockObj;                // 캐릭터 잠금 이미지

    private CharacterDataInfo m_chrdatainfo;

    private int m_ChrListidx = -1;

    // 이펙트 보여줄 객체
    public UISprite m_SpriteChange;

    private e_UnlimitedFormation m_formation;

    public GameObject m_MessageObject;

    public CharacterDataInfo ChrdataInfo
    {
        get { return m_chrdatainfo; }
    }

    public int ChrListIdx
    {
        get { return m_ChrListidx; }
        set { m_ChrListidx = value; }
    }

    public e_UnlimitedFormation Formation
    {
        get { return m_formation; }
        set { m_formation = value; }
    }


    public void SetUI(CharacterDataInfo datainfo, e_UnlimitedFormation formation)
    {
        // EquipState runs before m_formation is replaced, so its MAX check sees the formation from
        // the previous SetUI call.
        EquipState(false);

        m_formation = formation;
        m_chrdatainfo = datainfo;

        // A CharacterUID of 0 marks a slot with no owned character, which shows the lock image.
        if (m_chrdatainfo.CharacterUID == 0)
        {
            m_LockObj.SetActive(true);
        }
        else
        {
            m_LockObj.SetActive(false);
        }

        m_ChrListidx = SingletonMonoBehaviour<UnlimitedManager>.Instance.GetFormation(m_formation);

        m_CharacterSprite.spriteName = Table<CharacterTable, CharacterProperty>.GetProperty((int)m_chrdatainfo.Index).IconName;

        m_CharacterLevel.text = string.Format("Lv.{0}", m_chrdatainfo.CharLevel);
    }

    public void EquipState(bool IsEquipState)
    {
        // Without an effect sprite, or with the MAX formation, the slot shows neither the effect
        // nor the level and stops here.
        if (m_SpriteChange == null || m_formation == e_UnlimitedFormation.MAX)
        {
            if (m_SpriteChange != null)
                m_SpriteChange.gameObject.SetActive(false);
            m_CharacterLevel.gameObject.SetActive(false);
            return;
        }

        if (IsEquipState)
        {
            //이펙트를 재생시켜야 하는 슬롯들이다
            if (m_SpriteChange.gameObject.GetComponent<TweenRotation>() == null)
            {
                TweenRotation tween = m_SpriteChange.gameObject.AddComponent<TweenRotation>();
                tween.from = new Vector3(0, 0, -50);
                tween.to = new Vector3(0, 0, 50);
                tween.style = UITweener.Style.PingPong;
                tween.ResetToBeginning();
            }
        }

        m_SpriteChange.gameObject.SetActive(IsEquipState);
        m_CharacterLevel.gameObject.SetActive(!IsEquipState);
    }

    private void OnBtnClick()
    {
        if (m_MessageObject == null)
            return;

        m_MessageObject.SendMessage("OnSlotClick", this);
    }
}
