/*
 * Game state for the pet equip screen. Type holds the equip mode that PetAdminUISequence reads,
 * and Enter loads the Pet_Admin prefab and keeps its sequence. The refresh hooks redraw that
 * sequence with PetManager's current equip state. Exit removes the prefab and resets the mode to
 * QUEST and the equip state to EQUIP, so the next entry starts in quest mode unless Type is set
 * first.
 */
#define USE_ENVIRONMENT
public class PetAdminUIState : GameState
{
    /// <summary>
    /// Values index PetAdminUISequence.m_SlotParent, so this order must match the anchors in that
    /// array.
    /// </summary>
    public enum EQUIPTYPE
    {
        QUEST,
        PVP,
        PETPVP,
        Seizer,
        SeizerTower,
        SeizerTower_Pet,
        MAX
    }

    EQUIPTYPE m_Type;
    public EQUIPTYPE Type
    {
        get { return m_Type; }
        set { m_Type = value; }
    }

    PetAdminUISequence m_Sequence;

    void Awake()
    {
        Statetype = StateType.Game_PetAdminUIState;
        UIPrefabsName = "GameSquence/Pet_Admin";
    }

    public override void Enter()
    {
        SingletonMonoBehaviour<MainBackground>.Instance.MainCameraEnable(true);


        m_Sequence = SetUIPrefabs<PetAdminUISequence>();


        WindowManager.Instance.AddNoneUIBack(this.Statetype);


        SingletonMonoBehaviour<MainBackground>.Instance.SetChangeOnlyBackGround(true);


        AddWindowFocus();
    }

    public override void PreAction()
    {
		m_Sequence.SetUI(PetManager.Instance.IsPetEquipState);
    }

    public override void DataReset()
    {
        SetTutorial();
        m_Sequence.SetUI(PetManager.Instance.IsPetEquipState);
    }

    public override void Exit()
    {
        WindowManager.Instance.FallBack();

        RemoveUIPrefabs();

        Type = EQUIPTYPE.QUEST;
		PetManager.Instance.IsPetEquipState = PetManager.ISEquipState.EQUIP;
        PetManager.SetNoNew();
    }

    public override void ActionBackButton()
    {
        // Back first leaves any selection state and redraws; it leaves the screen only in EQUIP.
        if (PetManager.Instance.IsPetEquipState == PetManager.ISEquipState.EQUIP)
        {
            IngamePlay.Instance.GameReturnBack();
        }
        else
        {
            PetManager.Instance.IsPetEquipState = PetManager.ISEquipState.EQUIP;
            m_Sequence.SetUI(PetManager.Instance.IsPetEquipState);
        }
    }
}
