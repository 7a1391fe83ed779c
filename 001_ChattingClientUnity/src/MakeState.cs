/*
 * Character creation state that works on the main window's slot table. Enter gives each empty slot
 * a HeroItem built from the character and equip-set tables. It passes the list to the selector and
 * clicks the first slot. Do sends the create request for the shown character. CreateResult adds a
 * successful result to the cached user info.
 */
using UnityEngine;
using System.Collections.Generic;

public class MakeState : GameState
{
    /// <summary>
    /// Filled by Enter and cleared by Exit, so entering again does not duplicate entries.
    /// </summary>
    List<HeroItem> m_selectList = new List<HeroItem>();

    void Awake()
    {
        this.Statetype = StateType.Game_charactermake;
        this.UIIndex = 0;
    }

    void Start()
    {
    }

    public override void Enter()
    {
        this.AddWindowFocus();

        UITable uiTable = WindowManager.Instance.getTable(0);
        // The 1-based slot number; it advances for every slot, filled or not, so ids and rotations
        // follow slot position.
        int charnum = 1;
        CharacterSelect.Instance.m_CreateName.label.text = "NAME";
        CharacterSelect.Instance.m_CreateName.value = string.Empty;
        foreach (Transform button in uiTable.children)
        {
            UICharSlot cs = button.GetComponent<UICharSlot>();
            cs.DefaultRotation = CharacterSelectState.DefaultCharacterRotation[charnum - 1];
            // Slots that already show a model get only their rotation and no HeroItem.
            if (cs.Model != null)
            {
                charnum++;
                continue;
            }
            // The table id comes from the slot position: the third slot gives 3 * 100 + 1 = 301
            // for both the character and the equip set.
            int id = charnum * 100 + 1;
            HeroItem heritem = new HeroItem();
            heritem.prob = Table<CharacterTable, CharacterProperty>.GetProperty(id);
            heritem.slot = button;
            EquipSet pro = Table<EquipSetTable, EquipSet>.GetProperty(id);
            if (pro != null)
            {
                heritem.itemlist = pro;
                cs.itemlist = heritem.itemlist;
            }
            m_selectList.Add(heritem);
			button.SendMessage("SetProperty", new MessageParams() { info = heritem.prob,ingamemessageuse = true }, SendMessageOptions.DontRequireReceiver);
            charnum++;
        }

        CharacterSelect.Instance.m_chrSelector.SetSelectHero(m_selectList, true);
        uiTable.children[0].SendMessage("OnClick", SendMessageOptions.DontRequireReceiver);
    }

    public override void Exit()
    {
        this.m_selectList.Clear();
        WindowManager.Instance.FallBack();
    }

    private void Do()
    {
        CharacterProperty prop = CharacterSelect.Instance.DisplayChr.ProPerty;

        cLinkManager.Instance.CreateReq(
            (uint)prop.ID,
            CharacterSelect.Instance.m_CreateName.value
            );
    }

    /// <summary>
    /// A failure shows the numeric result code in a box whose callback re-enables focus. On success
    /// the created character is deep-copied into the cached user info, and CharacterCount is set
    /// from the new list size. Both paths return 0.
    /// </summary>
    public int CreateResult(cPacket packet, string jsonpack)
    {
        PKT_CreateCharacterResult result = (PKT_CreateCharacterResult)packet;
        if (result.ResultCode != 0)
        {
            if (result.ResultCode != 0)
            {
                string errMsg = result.ResultCode.ToString();

                WindowManager.Instance.MessageBox(ModalType.ModalType_OK, errMsg, new Callback(WindowManager.Instance.EnableFocusInChildren));
            }

            return 0; // 상위핸들러로 가지 않도록 
        }

        PKT_GetUserInfoResult info = (PKT_GetUserInfoResult)cPacketManager.Instance.Allocate((uint)ePacketID.PKT_GetUserInfoResult);
        PKT_CreateCharacterResult makechar = (PKT_CreateCharacterResult)packet;

        CharacterDataInfo newCharacterDataInfo = new CharacterDataInfo();
        GameUtil.DeepCopy(makechar, newCharacterDataInfo);

        info.Characters.Add(newCharacterDataInfo);
        info.CharacterCount = (byte)info.Characters.Count;
        return 0;
    }
}
