/*
 * Tower detail popup with three layouts that share the same sprite, name and description setup.
 * The priced Init shows the yes/no buttons and writes the price and currency icon into
 * ModalButtonOption. The plain Init shows a single OK, and InitSubMenu shows the upgrade, speed
 * and pet setting buttons. Callers assign the Sub callbacks before a sub menu click; each click
 * closes the modal and then runs its callback once.
 */
using UnityEngine;

public class UIPopupSeizerTowerIcon : ModalPanel
{
    public enum ePRICE_TYPE
    {
        ENERGY=0,
        GEM,
        GOLD,
    }

    /// <summary>
    /// Exactly one of these three button groups is active after any Init variant.
    /// </summary>
    public GameObject m_objOk = null;
    public GameObject m_objYesNo = null;
    public GameObject m_objSubMenu = null;

    public UISprite m_TowerSprite;
    public UISprite m_ResourceSprite;
    public UILabel m_NameLabel;
    public UILabel m_DecsriptLabel;

    /// <summary>
    /// Each callback is cleared after it fires, so a later click does nothing unless it is assigned
    /// again.
    /// </summary>
    public Callback SubcallbackUpgrade = null;
    public Callback SubcallbackSpeed = null;
    public Callback SubCallBackPetSet = null;

    public void Init(SeizerTowerInfoProperty property, SeizerTower info, string strDesc, ePRICE_TYPE type, int price)
    {
        m_objOk.SetActive(false);
        m_objYesNo.SetActive(true);
        m_objSubMenu.SetActive(false);

        PlaModalScaelAni();

        // The tower backdrop name comes from SeizerManager for this tower and level, not from a
        // fixed level pattern.
        m_TowerSprite.spriteName = SingletonMonoBehaviour<SeizerManager>.Instance.GetBackSpriteName(property,info.Level);
        m_ResourceSprite.spriteName = SeizerTowerIcon.GetResourceSpriteName(property.ResourceType);
        m_NameLabel.text = property.Name;
        m_DecsriptLabel.text = strDesc;

        m_TowerSprite.MakePixelPerfect();
        m_ResourceSprite.MakePixelPerfect();

        // Without a ModalButtonOption on this object, the price is not shown.
        ModalButtonOption option = GetComponent<ModalButtonOption>();

        if (option != null)
        {
            option.setBtnLabelText(price.ToString(), GetPriceIconName(type), null);
        }        
    }

    public void Init(SeizerTowerInfoProperty property, SeizerTower info, string strDesc)
    {
        m_objOk.SetActive(true);
        m_objYesNo.SetActive(false);
        m_objSubMenu.SetActive(false);

        PlaModalScaelAni();

        m_TowerSprite.spriteName = SingletonMonoBehaviour<SeizerManager>.Instance.GetBackSpriteName(property, info.Level);
        m_ResourceSprite.spriteName = SeizerTowerIcon.GetResourceSpriteName(property.ResourceType);
        m_NameLabel.text = property.Name;
        m_DecsriptLabel.text = strDesc;

        m_TowerSprite.MakePixelPerfect();
        m_ResourceSprite.MakePixelPerfect();
    }

    public void InitSubMenu(SeizerTowerInfoProperty property, SeizerTower info, string strDesc)
    {
        m_objOk.SetActive(false);
        m_objYesNo.SetActive(false);
        m_objSubMenu.SetActive(true);

        PlaModalScaelAni();

        m_TowerSprite.spriteName = SingletonMonoBehaviour<SeizerManager>.Instance.GetBackSpriteName(property, info.Level);
        m_ResourceSprite.spriteName = SeizerTowerIcon.GetResourceSpriteName(property.ResourceType);
        m_NameLabel.text = property.Name;
        m_DecsriptLabel.text = strDesc;

        m_TowerSprite.MakePixelPerfect();
        m_ResourceSprite.MakePixelPerfect();
    }

    /// <summary>
    /// Maps the currency to its icon sprite name; a value outside the enum yields an empty name.
    /// </summary>
    string GetPriceIconName(ePRICE_TYPE type)
    {
        switch (type)
        {
            case ePRICE_TYPE.ENERGY:
                return string.Format("Icon_Energy"); 
            case ePRICE_TYPE.GEM:
                return string.Format("Icon_Gem");
            case ePRICE_TYPE.GOLD:
                return string.Format("Icon_Gold");  
            default:
                return string.Empty;
        }
    }

    void OnClickOk()
    {
        WindowManager.Instance.Modalbase.SendMessage("OnOK");
    }

    void OnClickNo()
    {
        WindowManager.Instance.Modalbase.SendMessage("OnCancel");
    }

    void OnClickUpgrade()
    {
        // SendMessage runs the receiver synchronously, so the modal base handles OnCancel before
        // the callback runs.
        WindowManager.Instance.Modalbase.SendMessage("OnCancel");

        if (SubcallbackUpgrade != null)
        {
            SubcallbackUpgrade();
        }
        SubcallbackUpgrade = null;
    }

    void OnClickSpeed()
    {
        WindowManager.Instance.Modalbase.SendMessage("OnCancel");

        if (SubcallbackSpeed != null)
        {
            SubcallbackSpeed();
        }

        SubcallbackSpeed = null;
    }

    void OnClickPetSetting()
    {
        WindowManager.Instance.Modalbase.SendMessage("OnCancel"); 

        if (SubCallBackPetSet != null)
        {
            SubCallBackPetSet();
        }

        SubCallBackPetSet = null;
    }
}
