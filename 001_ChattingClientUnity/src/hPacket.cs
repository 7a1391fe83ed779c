/*
 * Abstract Unity component base for packets, each holding an id and a per-instance multicast
 * callback that PacketAction fires in subscription order. A static registry, shared by all
 * packets, maps an event id to a list of popup objects. ActionEventPanel delivers a named message
 * to the first active object in that list.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using net.fenreto.dreamc.proto;

[AddComponentMenu("")]
public abstract class hPacket : MonoBehaviour
{
	// 특정 이벤트 팝업 별도 관리
	public static Dictionary<uint , List<GameObject>	>	m_EventPanel = new Dictionary<uint , List<GameObject>>();

	// Packet Id
	private	uint	_PacketID;

	public uint PacketID {
		get {
			return _PacketID;
		}
		set {
			_PacketID = value;
		}
	}

	// 패킷을 받았을때 호출합니다(Packet을 상속받은 클래스 constructor 부분에 해당 함수를 등록해야 사용합니다)
	public delegate void PacketActionDelegate();
	private	PacketActionDelegate	m_packetactionFunc;

	public void AddPacketAction( PacketActionDelegate call )
	{
		// Assigns the first callback, then chains later ones onto the same multicast delegate.
		if( m_packetactionFunc == null )
		{
			m_packetactionFunc = call;
			return;
		}
		m_packetactionFunc += call;	
	}
	
	public void RemovePacketAction( PacketActionDelegate call )
	{
		if( m_packetactionFunc == null ) return;
		// Removing the last subscriber leaves the delegate null, which PacketAction then skips.
		m_packetactionFunc -= call;	
	}
	
	public void PacketAction()
	{
		if( m_packetactionFunc == null ) return;
		m_packetactionFunc();	
	}

	// Add Event Panel
	public	static void AddEventPanel( uint id , GameObject obj )
	{
		if( !m_EventPanel.ContainsKey( id ) )
		{
			List< GameObject >	list = new List<GameObject>();
			list.Add( obj );
			m_EventPanel.Add( id , list );
			return;
		}
		
		// Drops destroyed objects, which Unity's equality treats as null, before the duplicate
		// check.
		m_EventPanel[id].RemoveAll ( (GameObject x) => x == null );
		if( m_EventPanel[id].Contains( obj ) ) return;
		m_EventPanel[id].Add( obj );
	}
	
	// Remove Event Panel
	public	static void RemoveEventPanel( uint id , GameObject obj )
	{
		if( !m_EventPanel.ContainsKey( id ) ) return;
		m_EventPanel[id].Remove( obj	);
	}
	
	// Action Event Panel
	public static void ActionEventPanel( uint id , string funcname )
	{
		if( !m_EventPanel.ContainsKey( id ) ) return;
		List<GameObject>	list = m_EventPanel[id];
		if( list == null ) return;
		
		foreach( GameObject obj in list )
		{
			// Skips destroyed or inactive objects without removing them from the list.
			if( obj == null ) continue;
			if( !obj.activeInHierarchy ) continue;
			// DontRequireReceiver lets the call succeed even when no script has the method.
			obj.SendMessage( funcname , SendMessageOptions.DontRequireReceiver );
			// Stops after the first active object, so at most one panel gets the message.
			break;
		}
	}
}
