/*
 * Shows one character slot of the seizer screen with its icon, a party marker, an energy gauge and
 * a countdown label. The index and UID overloads of InitCharacter look the character up in the
 * user's list and end in the CharacterDataInfo overload, which binds that info's CheckValueFunc to
 * the gauge and starts ChargeEnergy. ChargeEnergy credits whole energy points from elapsed real
 * time up to the configured maximum. A click prompts party creation when no character data is
 * held, otherwise reports the character UID to EventObject.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class SeizerUserIcon : MonoBehaviour
{
    /// <summary>
    /// Shown in the countdown label once energy has reached its maximum.
    /// </summary>
    private const string EMPTY_TIME = "Max"; 

    public UISprite m_CharacterSprite;
    public Gauge m_ActiveGauge;
    public GameObject m_setpartyObject;

	public GameObject EventObject { get; set; }
    private GameObject m_myObject;
    private CharacterDataInfo m_myDataInfo = null;        // 캐릭터
    public UILabel m_TimeLabel;
    private int m_myIndex;
	
	void Awake ()
	{
	    m_myObject = gameObject;
	}

    void OnDestroy()
    {
        StopAllCoroutines();

        if(m_myDataInfo == null) return;

        // Clearing the callback stops the shared data object from calling into this destroyed
        // icon's gauge.
        m_myDataInfo.CheckValueFunc = null;
    }

    public void InitCharacter(int index)
    {
        m_myIndex = index;

        PKT_GetUserInfoResult userinfo = cPacketManager.Instance.GetUserInfoResult();
        CharacterDataInfo info = userinfo.Characters.Find ( x => x.Index == index );
        // The character is not owned: show the table icon with the gauge hidden; if the table has
        // no such index either, the whole slot is hidden.
        if(info == null)
        {
            CharacterProperty chracterproperty = Table<CharacterTable, CharacterProperty>.GetProperty(index);
            if(chracterproperty == null)
            {
                m_myObject.SetActive(false);
                return;
            }

            m_CharacterSprite.spriteName = chracterproperty.IconName;
            m_setpartyObject.SetActive(IsNeedParty);
            m_ActiveGauge.gameObject.SetActive ( false );
        }
        else
            InitCharacter ( info );
	}

    public void InitCharacter(long uid)
    {
        PKT_GetUserInfoResult userinfo = cPacketManager.Instance.GetUserInfoResult();
        CharacterDataInfo info = userinfo.Characters.Find ( x => x.CharacterUID == uid );
        if(info == null) return;

        InitCharacter ( info );
    }
    
    public void InitCharacter(CharacterDataInfo info)
    {
        m_myDataInfo = info;

        if (info == null)
        {
           m_myObject.SetActive(false);
           return;
        }

        CharacterProperty chracterproperty = Table<CharacterTable, CharacterProperty>.GetProperty(info.Index);
        if(chracterproperty == null)
        {
            m_myObject.SetActive(false);
            return;
        }

        m_CharacterSprite.spriteName = chracterproperty.IconName;
        m_setpartyObject.SetActive(IsNeedParty);
        m_ActiveGauge.gameObject.SetActive ( true );
        m_ActiveGauge.SetValue ( info.SeizerEnergy, NonePropertyTable<SeizerSettingTable>.Instacne.Party_EnergyMax );

        info.CheckValueFunc = null;
        // Later energy changes on the data object are pushed straight into this gauge.
        info.CheckValueFunc = new CharacterDataInfo.CheckValueDelegate ( m_ActiveGauge.SetValue);
        // Coroutines cannot start on an inactive object, so the countdown only begins while the
        // icon is active in the hierarchy.
        if (gameObject.activeInHierarchy)
        {
            StopCoroutine("ChargeEnergy");
            StartCoroutine("ChargeEnergy");
        }
    }

    private IEnumerator ChargeEnergy()
    {
        if (m_myDataInfo.SeizerEnergy >= NonePropertyTable<SeizerSettingTable>.Instacne.Party_EnergyMax)
        {
            if (m_TimeLabel != null)
            {
                m_TimeLabel.text = EMPTY_TIME;
            }
            yield break;
        }

        // The realtime terms cancel, so revivetime equals SeizerEnergyLeftTime minus
        // SeizerEnergyChargeTime in seconds; realtimeSinceStartup minus revivetime is then the
        // time already gathered toward the next point.
        float revivetime = (float)(Time.realtimeSinceStartup - m_myDataInfo.SeizerEnergyChargeTime / 1000f - (Time.realtimeSinceStartup - m_myDataInfo.SeizerEnergyLeftTime));

        long totaltime = NonePropertyTable<SeizerSettingTable>.Instacne.Party_EnergyTime;
        while (true)
        {
			if (m_TimeLabel != null)
			{
				m_TimeLabel.text = GameUtil.GetTimeStr2 (( long )(totaltime - (Time.realtimeSinceStartup - revivetime)));
            }

            // Whole points earned so far, e.g. 1300 s elapsed with a totaltime of 600 gives 2.
            int Count = (int)((Time.realtimeSinceStartup - revivetime) / totaltime);
            if (Count < 1)
            {
                yield return new WaitForSeconds(1f);
                continue;
            }
			
			if (m_myDataInfo.SeizerEnergy + Count >= NonePropertyTable<SeizerSettingTable>.Instacne.Party_EnergyMax)
            {
                if (m_TimeLabel != null)
                {
                    m_TimeLabel.text = EMPTY_TIME;
                }
				m_myDataInfo.SeizerEnergy = NonePropertyTable<SeizerSettingTable>.Instacne.Party_EnergyMax;
                yield break;
            }
			
			m_myDataInfo.SeizerEnergy += Count;
			// Moves revivetime forward by Count*totaltime so only the remainder carries over: in
			// the 1300 s example, 100 s stay counted toward the next point.
			revivetime = Time.realtimeSinceStartup - (Time.realtimeSinceStartup - revivetime - (Count*totaltime));
			// Stores that remainder back in milliseconds; the cast to long happens before the
			// multiply, so fractional seconds are dropped.
			m_myDataInfo.SeizerEnergyChargeTime = ( long )(Time.realtimeSinceStartup - revivetime) * 1000L;

            yield return new WaitForSeconds(1f);
        }
    }

    private bool IsNeedParty
    {
        get
        {
            return m_myDataInfo == null ? true : false;
        }
    }

    private void OnClick()
    {
        // No character data is held: a modal asks for confirmation, and its OK handler
        // CheckPartyCreate opens the inventory for the stored table index. DontRequireReceiver
        // below means nothing errors when EventObject has no ClickCharacter handler.
        if (IsNeedParty)
        {
            WindowManager.Instance.DoModal(ModalType.ModalType_NewOKNO,
                                           Table<InGameMessageTable, GameMessage>.GetProperty("SIEZER_CREATE_CHARACTER").text,
                                           CheckPartyCreate);
        }
        else
        {
            EventObject.SendMessage ( "ClickCharacter", m_myDataInfo.CharacterUID, SendMessageOptions.DontRequireReceiver );
        }
    }

    private void CheckPartyCreate()
    {
        IngamePlay.Instance.GotoInventory(m_myIndex);
    }

    public void UpdateActiveGauge()
    {
        if(m_myDataInfo == null)
            return;

        // Refreshes the gauge, rebinds the callback and restarts the countdown from the current
        // data, as InitCharacter does but without its active-hierarchy check.
        m_ActiveGauge.SetValue(m_myDataInfo.SeizerEnergy, NonePropertyTable<SeizerSettingTable>.Instacne.Party_EnergyMax);
        m_myDataInfo.CheckValueFunc = null;
        m_myDataInfo.CheckValueFunc = new CharacterDataInfo.CheckValueDelegate(m_ActiveGauge.SetValue);

        StopCoroutine("ChargeEnergy");
        StartCoroutine("ChargeEnergy");
    }
}
