/*
 * Base modal for header pet leader effects. SetModal stores the equipped pets, the header pet, the
 * character UID, the pet index and the battle mode, and passes the pets and header to the scroll
 * view. It then calls the virtual Init and SetUI. SetUI loads the effect list for m_HeaderPetIdx
 * into the scroll view after SetScroll has chosen the highlighted entry. Subclasses override Init,
 * SetScroll and OnClickClose.
 */
using System.Collections.Generic;
using UnityEngine;
using net.fenreto.dreamc.proto;

public class UIPopupHeaderPetEffect : ModalPanel 
{
    public Vector3 HeaderScale		= Vector3.one;
    public Vector3 NotHeaderScale	= Vector3.one;
    public HeaderPetEffectScrollView m_LeaderEffectScrollview;

    protected List<PetInfo>		m_EquipPet;
    protected PetInfo			m_HeaderPet;
    protected int				m_HeaderPetIdx;
    protected long				m_CharacterUID;
    protected WorldManager.BattleMod		m_Mod;

    public void SetModal(List<PetInfo> equipPet, PetInfo header, long CharacterUID, int PetIndex, WorldManager.BattleMod mod)
    {
        m_EquipPet = equipPet;
        m_HeaderPet = header;
        m_CharacterUID = CharacterUID;
        m_HeaderPetIdx = PetIndex;
        m_Mod = mod;

        m_LeaderEffectScrollview.m_EquipPet = equipPet;
        m_LeaderEffectScrollview.m_HeaderPet = header;

        // Init runs before SetUI, so slot data is in place before SetScroll reads it.
        Init();
        SetUI();
    }

    protected virtual void Init()
    {
    }

    protected virtual void SetScroll()
    {
        // By default no effect is highlighted.
        m_LeaderEffectScrollview.SelectEffect = -1;
    }

    protected void SetUI()
    {
        // SetScroll runs before Initialize, so SelectEffect is already set when the scroll view
        // builds its entries.
        SetScroll();

        // header 넣어서 header 배치 검색
        List<HeaderPetEffectProperty> propertys = HeaderPetEffectTable.GetHeaderPetEffect(m_HeaderPetIdx);

        // 리더 이펙트 정보 넣기
        m_LeaderEffectScrollview.LeaderEffect = propertys;
        m_LeaderEffectScrollview.ScrollView.scroll.ResetPosition();
        m_LeaderEffectScrollview.Initialize();
    }

    protected virtual void OnClickClose()
    {
        WindowManager.Instance.Modalbase.SendMessage("OnOK");
    }

}
