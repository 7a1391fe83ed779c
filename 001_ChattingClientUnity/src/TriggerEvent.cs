/*
 * Runs a one-time event for the Character on this object's parent when something enters its
 * trigger. Start caches that Character and maps the mercenary type to AddMercenary. OnTriggerEnter
 * calls the handler for m_EventType and, when it returns true, disables and destroys this
 * component. AddMercenary moves the owner onto the player's side: layer, friendly list, party
 * formation, HP bar, AI state, defence style and "Player" tag.
 */
using System.Collections.Generic;
using UnityEngine;

public class TriggerEvent : MonoBehaviour
{
    public enum EventType
    {
        EventType_None,
        EventType_Mercenery,   // 용병추가 
        EventType_Max
    }

    delegate bool TriggerEnterDelegate();

    private Character m_Owner;
    public EventType m_EventType = EventType.EventType_None;
    Dictionary<EventType, TriggerEnterDelegate> m_triggerenterEvents = new Dictionary<EventType, TriggerEnterDelegate>();

    void Start()
    {
        m_Owner = transform.parent.GetComponent<Character>();
        m_triggerenterEvents.Add(EventType.EventType_Mercenery, AddMercenary);
    }

    void OnTriggerEnter()
    {
        if (EventType.EventType_None == m_EventType)
        {
            return;
        }
        // A type with no entry in the map, such as EventType_Max, makes the indexer throw
        // KeyNotFoundException.
        if (m_triggerenterEvents[m_EventType]())
        {
            enabled = false;
            Destroy(this);
        }
    }

    // 용병추가 
    bool AddMercenary()
    {
        GameUtil.SetGameObjectLayer(m_Owner.gameObject, WorldManager.Instance.MainCharacter.gameObject.layer);
        // 캐릭터 리스트에 추가완료.
        WorldManager.Instance.AddFriendlyCharacter(m_Owner);

        // 파티 포메이션 설정 
        GameUtil.AddPartyFormation(WorldManager.Instance.MainCharacter, m_Owner, PartyManager.m_wing[20], PartyManager.PartySide(20));
        // 우측, 좌측 설정 

        // 몬스터 HP BAR 설정 
        m_Owner.SetHPInfoBar(true);

        // 몬스터의 BATTLE 상태 종료 
        m_Owner.Machine.EnableDefaultState(StateGroupType.AI);
        // 몬스터의 DEFENCE를 활성 
        m_Owner.MoveMachine.defenceStyleList = Table<AttackStyleTable, AttackStyleProperty>.GetProperty(2);
        // 적팀에서 아군 팀으로 변환 
        m_Owner.tag = "Player";

        // This runs after AddFriendlyCharacter, so the owner stays in the friendly list.
        WorldManager.Instance.RemoveCharacterOnly(m_Owner);

        return true;
    }//end AddMercenary
}
