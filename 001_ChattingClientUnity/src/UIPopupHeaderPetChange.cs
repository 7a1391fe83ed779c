/*
 * Lets the player choose a new header pet from up to five equipped pets. Init fills the five icon
 * and toggle slots and marks the current header. A tab click changes the selected pet index and
 * reruns the base SetUI, which calls the SetScroll override here to highlight the matching leader
 * effect. Closing sends the change to the server only when the selection differs from the original
 * header.
 */
using System.Collections.Generic;
using UnityEngine;
using net.fenreto.dreamc.proto;

public class UIPopupHeaderPetChange : UIPopupHeaderPetEffect 
{
	const int MAXPET = 5;

    public PetIconItemBase[]  m_PetIconItemBase = new PetIconItemBase[MAXPET];
    public UIToggle[]		m_Toggle = new UIToggle[MAXPET];
    /// <summary>
    /// Holds each icon's starting local position, recorded in Awake and restored on every Init. A
    /// slot left null in Awake keeps Vector3.zero.
    /// </summary>
    Vector3[] m_PrePosition = new Vector3[MAXPET];
    /// <summary>
    /// The slot index of the selected pet. Init sets it to the header pet's slot, and
    /// OnBtnPetSelect moves it.
    /// </summary>
    int m_CurrentIdx = 0;

    void Awake()
    {
        for (int i = 0; i < m_PetIconItemBase.Length;++i )
        {
            if (m_PetIconItemBase[i] == null)
                continue;

            m_PrePosition[i] = m_PetIconItemBase[i].transform.localPosition;
        }
    }

    protected override void Init()
    {
        // 초기화
        for (int i = 0; i < MAXPET; ++i)
        {
            m_PetIconItemBase[i].transform.localPosition = m_PrePosition[i];
            m_Toggle[i].value = false;

            // A slot past the number of equipped pets is cleared, loses its message target, and
            // has its toggle disabled so it cannot be chosen.
            if (m_EquipPet.Count <= i)
            {
                m_PetIconItemBase[i].SetUI(null);
                m_PetIconItemBase[i].MessageEventObject = null;
                m_Toggle[i].enabled = false;
            }
            else
            {
                m_PetIconItemBase[i].Mod = m_Mod;
                m_PetIconItemBase[i].SetUI(m_EquipPet[i]);
                m_PetIconItemBase[i].MessageEventObject = this.gameObject;
                m_Toggle[i].enabled = true;

                // Only the slot whose PetUID matches the current header is toggled on. If no slot
                // matches, m_CurrentIdx keeps its previous value.
                if (m_PetIconItemBase[i].Info.PetUID == m_HeaderPet.PetUID)
                {
                    m_Toggle[i].value = true;
                    m_CurrentIdx = i;
                }
            }
        }
    }

    protected override void SetScroll()
    {
        // header 넣어서 header 배치 검색
        List<HeaderPetEffectProperty> propertys = HeaderPetEffectTable.GetHeaderPetEffect(m_HeaderPetIdx);

        // 리더 이펙트 보여주기
        if (propertys != null && m_PetIconItemBase[m_CurrentIdx].Info != null)
        {
            HeaderPetEffectProperty Checkproperty = HeaderPetEffectTable.GetCheckHeaderPet(m_EquipPet, m_PetIconItemBase[m_CurrentIdx].Info);
            // 변경될 정보 가진 리더 검색
            if(Checkproperty != null)
            {
                // Highlights the position of the checked effect inside the list for
                // m_HeaderPetIdx. FindIndex returns -1 if the effect is not in that list.
                m_LeaderEffectScrollview.SelectEffect = propertys.FindIndex(rx => rx == Checkproperty);
            }
            else
            {
                m_LeaderEffectScrollview.SelectEffect = -1;
            }
        }
        else
        {
            m_LeaderEffectScrollview.SelectEffect = -1;
        }

        // 초기화
        for (int i = 0; i < MAXPET; ++i)
        {
            // Empty slots are cleared again after the selection changes.
            if (m_EquipPet.Count <= i)
            {
                m_PetIconItemBase[i].SetUI(null);
            }
        }
    }


    void OnBtnPetSelect(int TabIdx)
    {
        // Ignores empty slots, pets with UID 0, and clicks on the pet that is already selected.
        if (m_PetIconItemBase[TabIdx].Info == null || m_PetIconItemBase[TabIdx].Info.PetUID == 0 || m_PetIconItemBase[m_CurrentIdx].Info.PetUID == m_PetIconItemBase[TabIdx].Info.PetUID)
            return;

        m_CurrentIdx = TabIdx;
        // The effect list is keyed by the pet's table index, not its UID, so it is updated before
        // SetUI runs.
        m_HeaderPetIdx = m_PetIconItemBase[m_CurrentIdx].Info.PetIndex;
        SetUI();
    }

    void OnBtnTab1()
    {
        OnBtnPetSelect(0);
    }

    void OnBtnTab2()
    {
        OnBtnPetSelect(1);
    }

    void OnBtnTab3()
    {
        OnBtnPetSelect(2);
    }

    void OnBtnTab4()
    {
        OnBtnPetSelect(3);
    }

    void OnBtnTab5()
    {
        OnBtnPetSelect(4);
    }

    protected override void OnClickClose()
    {
        // 헤더펫 변경을 서버로 보냄
        if (m_PetIconItemBase[m_CurrentIdx].Info.PetUID != m_HeaderPet.PetUID)
        {
			// QUEST is the default, so any battle mode not listed in the switch sends QUEST.
			Proto_PetEquipHeader.HeaderPetPos curpos = Proto_PetEquipHeader.HeaderPetPos.QUEST;
			switch ( m_Mod )
			{
				case WorldManager.BattleMod.BattleMod_Quest:
					curpos = Proto_PetEquipHeader.HeaderPetPos.QUEST;
					break;
				case WorldManager.BattleMod.BattleMod_PetBattle:
					curpos = Proto_PetEquipHeader.HeaderPetPos.PET_PVP;
					break;
				case WorldManager.BattleMod.BattleMod_Seizer:
					curpos = Proto_PetEquipHeader.HeaderPetPos.SEIZER_PARTY;
					break;
			}

			PetManager.SendEquipHeader(m_CharacterUID, m_PetIconItemBase[m_CurrentIdx].Info.PetUID, curpos, true);
        }

        WindowManager.Instance.Modalbase.SendMessage("OnOK");
    }
}
