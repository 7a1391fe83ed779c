/*
 * Fills the seizer notice popup: a star grade, a name, a message and either an OK-only or an OK/NO
 * button row. The first Init sets these directly. The second chooses and localizes a pet equip or
 * unequip message, prices the option button from the selected pet, and ends in the first Init. The
 * remaining Init methods cover fast upgrade, mercenary buy and sell, and instant upgrade, each
 * with the OK/NO row.
 */
using UnityEngine;

public class UIPopupSeizerNotice : UIPOPUP_SEIZER_DEFAULT {
    public GameObject m_OKNO_Object;
    public GameObject m_OK_Object;

    public UISprite   m_GradeSprite;
    public UILabel    m_NameLabel;
    public UILabel    m_Label;

    public void Init(int grade, string name, string msg, bool isokno)
    {
        PlaModalScaelAni();

        // Both rows are hidden first so exactly one ends up visible.
        m_OKNO_Object.SetActive ( false );
        m_OK_Object.SetActive ( false );
        if (isokno)
            m_OKNO_Object.SetActive ( true );
        else
            m_OK_Object.SetActive ( true );


        m_GradeSprite.spriteName = string.Format(STAR_NAME, grade);
        m_NameLabel.text = name;
        m_Label.text = msg;
    }
    
    public void Init(int petgrade, string petname, PetManager.ISEquipState isequip, bool isparty)
    {
        string msg;
        // Party branch: EQUIP_READY gives the equip text and any other state the unequip text;
        // both show a reduced gold cost.
        if (isparty)
        {
            if (isequip == PetManager.ISEquipState.EQUIP_READY)
                msg = "SEIZER_EQUIP_PARTY_ACTIVITY";
            else
                msg = "SEIZER_UNEQUIP_PARTY_ACTIVITY";

            msg = Table<InGameMessageTable, GameMessage>.GetProperty(msg).text;

            ModalButtonOption optionbtn = gameObject.GetComponent<ModalButtonOption>();
            if (optionbtn != null)
            {
                // Party_JoinGoldper is a percentage, e.g. 30 with a tower equip gold of 1000 gives
                // 300 on the button; the int cast truncates.
                float percentage = NonePropertyTable<SeizerSettingTable>.Instacne.Party_JoinGoldper * 0.01f;
                // The cost comes from the star of PetManager's selected pet, not from the petgrade
                // argument.
                PetProperty petproperty = Table<PetTable, PetProperty>.GetProperty(PetManager.Instance.SelectPetInfo.PetIndex);
                int equipgold = SingletonMonoBehaviour<SeizerManager>.Instance.GetTowerEquipGold(petproperty.Star);
                equipgold = (int)(equipgold* percentage);

                optionbtn.setBtnLabelText(equipgold.ToString(), "Icon_Gold", null);
            }
        }
        else
        {
            // Tower branch: EQUIP_READY shows the full equip gold; otherwise the button shows the
            // localized yes text with no icon.
            if (isequip == PetManager.ISEquipState.EQUIP_READY)
            {
                msg = "SEIZERTOWER_PETSET_DIALOGMSG";
                ModalButtonOption optionbtn = gameObject.GetComponent<ModalButtonOption>();
                if (optionbtn != null)
                {
                    PetProperty petproperty = Table<PetTable, PetProperty>.GetProperty(PetManager.Instance.SelectPetInfo.PetIndex);
                    int equipgold = SingletonMonoBehaviour<SeizerManager>.Instance.GetTowerEquipGold(petproperty.Star);

                    optionbtn.setBtnLabelText(equipgold.ToString(), "Icon_Gold", null);
                }
            }
            else
            {
                msg = "SEIZERTOWER_PETSET_DIALOGMSG1";
                ModalButtonOption optionbtn = gameObject.GetComponent<ModalButtonOption>();
                if (optionbtn != null)
                {
                    optionbtn.setBtnLabelText(Table<InGameMessageTable, GameMessage>.GetProperty("MODALBUTTON_MSGYES").text, string.Empty, null);
                }
            }

            
            msg = Table<InGameMessageTable, GameMessage>.GetProperty(msg).text;
        }


        // Always uses the OK/NO row.
        Init ( petgrade, petname, msg, true );
    }

    /// <summary>
    /// Gem-priced upgrade prompt; the grade sprite is not changed here.
    /// </summary>
    public void InitFastUprade(string name, string msg, int grade, int price)
    {
        PlaModalScaelAni();

        m_OK_Object.SetActive(false);
        m_OKNO_Object.SetActive(true);

        m_NameLabel.text = name;
        m_Label.text = msg;

        ModalButtonOption optionbtn = gameObject.GetComponent<ModalButtonOption>();
        if (optionbtn != null)
        {
            optionbtn.setBtnLabelText(price.ToString(), "Icon_Gem", null);
        }
    }

    public void InitMercenaryBuy(bool bAll,string name, int grade, int price )
    {
		string msg;
		// bAll picks the buy-all message over the single-buy one; the price is shown in gold on
		// the button.
		if( bAll )
		{
			msg = Table<InGameMessageTable, GameMessage>.GetProperty("SEIZER_MERCENARY_BUYALLMSG").text;
		}
		else
		{
			msg = Table<InGameMessageTable, GameMessage>.GetProperty("SEIZER_MERCENARY_BUYMSG").text;
		}

        PlaModalScaelAni();

        m_OK_Object.SetActive ( false );
        m_OKNO_Object.SetActive ( true );

        m_GradeSprite.spriteName = string.Format ( STAR_NAME, grade );
        m_NameLabel.text = name;
        m_Label.text = msg;

        ModalButtonOption optionbtn = gameObject.GetComponent<ModalButtonOption>();
        if ( optionbtn != null )
        {
            optionbtn.setBtnLabelText ( price.ToString(), "Icon_Gold", null );
        }
    }

    public void InitMercenarySell( string name, int grade, int price)
    {
        // For selling, the price goes into the message text and the button label is left as it is.
        string msg = string.Format ( Table<InGameMessageTable, GameMessage>.GetProperty("SEIZER_MERCENARY_SELLMSG").text, price );

        PlaModalScaelAni();

        m_OK_Object.SetActive ( false );
        m_OKNO_Object.SetActive ( true );

        m_GradeSprite.spriteName = string.Format ( STAR_NAME, grade );
        m_NameLabel.text = name;
        m_Label.text = msg;
    }

    public void InitUpgradInstant(string msg, int price )
    {
        PlaModalScaelAni ();

        m_OK_Object.SetActive ( false );
        m_OKNO_Object.SetActive ( true );

        m_Label.text = msg;
        // Grade and name are blanked because this prompt has only a message and a gem price.
        m_GradeSprite.spriteName = string.Empty;
        m_NameLabel.text = string.Empty;

        ModalButtonOption optionbtn = gameObject.GetComponent<ModalButtonOption> ();
        if (optionbtn != null)
        {
            optionbtn.setBtnLabelText ( price.ToString (), "Icon_Gem", null );
        }
    }
}
