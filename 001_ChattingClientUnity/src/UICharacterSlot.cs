using UnityEngine;

/// <summary>
/// 캐릭터 생성 창에서 캐릭터 프로필에 대한 정보를 나타내는 UI
/// </summary>
public class UICharacterSlot : InfiniteObjectInfo {
    
    public GameObject m_UseObject;           // 캐릭터 생성 후에 활성화되는 오브젝트
    public UILabel m_NameLabel;               // 캐릭터 생성 후에 나오는 이름
    public GameObject m_LockObject;           // 잠겨있을 때 활성화될 오브젝트
    public GameObject m_NotUserObject;        // 캐릭터가 없을 때 활성화될 오브젝트
    public UILabel m_LevelLabel;              // 캐릭터의 레벨이 출력될 레이블
    public Gauge m_Expgauge;                 // 캐릭터의 경험치를 출력할 게이지
    public Transform m_createTrans;           // 캐릭터를 생성할 부모 공간
    public GameObject m_SelectObject;         // 캐릭터가 선택되었을 때 띄워주는 이미지
    
    private CreateCharacterInfoProperty m_property;
    public CreateCharacterInfoProperty Property {
        get {
            return m_property;
        }

        set {
            m_property = value;
            Initialize( value ); 
        }
    }

    /// <summary>
    /// 캐릭터 프로퍼티
    /// </summary>
    private CharacterProperty characterProperty { get; set; }
    
    /// <summary>
    /// 선택한 캐릭터의 NGUI UI 정보를 타입에 알맞게 설정해준다.
    /// </summary>
    /// <param name="property"></param>
    private void Initialize( CreateCharacterInfoProperty property ) 
    {
		PKT_GetUserInfoResult userInfo = cPacketManager.Instance.GetUserInfoResult();
		// Find returns null when the user has no character with this ID, and the slot then shows
		// its empty state.
		CharacterDataInfo userCharInfo = userInfo.Characters.Find(a=>a.Index == property.ID);
		
		// The preview model is built even for a character the user does not own.
		m_characterObject = CreateCharacter( userCharInfo, property );
        // 캐릭터가 없을 때!!!
		if(userCharInfo == null)
		{
			m_UseObject.SetActive(false);
			m_NotUserObject.SetActive(true);
		}
        // 캐릭터가 있을 때!!
        else
		{
			m_UseObject.SetActive(true);
            m_NotUserObject.SetActive(false);
        }
		
        m_NameLabel.text = property.Name;
		
		//캐릭터가 없으면 뒤에 정보는 읽지도 않도록.
		if(userCharInfo == null)
			return;

        // 리스트에 선택된 캐릭터를 알릴 이미지
        m_SelectObject.SetActive( true );
        // Only the leader character keeps the selection image visible.
        if( userCharInfo.Index != userInfo.GetLeaderCharacterDataInfo().Index ) {
            m_SelectObject.SetActive( false );
        }
        m_LevelLabel.text = string.Format(
			Table<InGameMessageTable, GameMessage>.GetProperty("BATTLELOG_QUEST_LEVEL").text, 
			userCharInfo.CharLevel );
		
		// The experience needed for the current level sets the gauge maximum.
		int maxexp = (int)LevelStatusTable.GetLevelProperty( userCharInfo.Index, userCharInfo.CharLevel).EXP;
        
        m_Expgauge.SetValue(userCharInfo.CharExp);
        m_Expgauge.SetMaxValue(maxexp);

    }

    void OnClick()
    {
        // Sends the table property found in CreateCharacter, which stays set even when the user
        // does not own the character.
        MessageEventObject.SendMessage( "ClickCharacter", characterProperty, SendMessageOptions.DontRequireReceiver );
    }

    void OnDestory()
    {
        DestoryCharacter();
    }

    /// <summary>
    /// 3D로 생성됐던 캐릭터 삭제.
    /// </summary>
    private void DestoryCharacter()
    {
        if( m_characterObject != null )
        {    
            m_characterObject.transform.parent = null;
            Destroy( m_characterObject );
            m_characterObject = null;
        }
    }

    private Character m_characterObject;
    
    /// <summary>
    /// 캐릭터를 생성해줌
    /// </summary>
    /// <param name="info"></param>
    /// <param name="createProperty"></param>
    /// <returns></returns>
    private Character CreateCharacter( CharacterDataInfo info, CreateCharacterInfoProperty createProperty  )
    {
        // Any earlier preview is destroyed first so that setting Property repeatedly leaves only
        // one model under m_createTrans.
        DestoryCharacter();

        characterProperty = Table<CharacterTable, CharacterProperty>.GetProperty( createProperty.ID );

        // 캐릭터 아이디에 해당하는 캐릭터 정보를 클래스에 저장 
        Monster monster = new Monster();
        GameUtil.DeepCopy( characterProperty, monster );
        monster.Prefab = characterProperty.Prefab;

        Character character = GameObjGenerator.Instance.generateCharacterForUICamera(info
                                                                                , monster
                                                                                , m_createTrans.position + new Vector3( 0f, -1.0f, 0f )
                                                                                , m_createTrans.position
                                                                                , LayerMask.NameToLayer("GameUI") );
        Collider[] Colliders = character.gameObject.GetComponentsInChildren<Collider>();

        // Colliders are turned off so the preview model does not catch UI clicks meant for the
        // slot.
        foreach ( Collider col in Colliders )
        {
            col.enabled = false;
        }
        Renderer[] Renderers = character.gameObject.GetComponentsInChildren< Renderer >();

        foreach ( Renderer col in Renderers )
        {
            col.useLightProbes  = true;
        }
        GameUtil.CreateBoxCollider( character );


        // 캐릭터가 UI Camera가 있는 위치에 이미 생성되기 때문에 기준 위치에서 생성해 줍니다
        character.transform.parent      = m_createTrans;
        character.transform.rotation    = Quaternion.Euler( 0, 180, 0 );
        character.transform.localScale  = new Vector3( 200.0f,200.0f,200.0f);    // 캐릭터 조정
        GameUtil.SetParticleScale( character.gameObject );

        return character;
    }
}
