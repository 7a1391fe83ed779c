/// <summary>
/// Result popup for a tower attack. Init plays the modal scale animation and picks the tower sprite
/// by level, so level 3 gives "BD_Base_03". It adds the resource icon, name and description, sized
/// pixel perfect. Its OK button sends OnCancel.
/// </summary>
public class UIPopupSeizerTowerAttackResult : ModalPanel
{
    public enum SeizeType
    {
        SeizeSuccess=0,
        Retake,
    }

    public UISprite m_TowerSprite;
    public UISprite m_ResourceSprite;
    public UILabel m_NameLabel;
    public UILabel m_DecsriptLabel;

    public void Init(SeizerTowerInfoProperty property, SeizerTower info, string strDesc)
    {
        PlaModalScaelAni();
        
        m_TowerSprite.spriteName = string.Format("BD_Base_{0:D02}", info.Level);
        m_ResourceSprite.spriteName = SeizerTowerIcon.GetResourceSpriteName(property.ResourceType);
        m_NameLabel.text = property.Name;
        m_DecsriptLabel.text = strDesc;

        m_TowerSprite.MakePixelPerfect();
        m_ResourceSprite.MakePixelPerfect();
    }

    void OnClickOk()
    {
        WindowManager.Instance.Modalbase.SendMessage("OnCancel");
    }
}
