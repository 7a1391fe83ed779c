/*
 * Popup for repeat-quest options. Awake sets each toggle from the PlayerPrefs key REPEAT_OPTION
 * plus its index. Start closes the popup, saves the toggles back, packs them into a bitmask and
 * switches RepeatQuestManager into play mode.
 */
using UnityEngine;

public class UIPopupRepeatQuest : ModalPanel
{
    public UIToggle[] m_OptionToggleList;

    enum OPTION_STATE
    {
        INVEN_FULL,           //인벤토리가 펄지면 뽑기를 해야하므로 강화,합성을 하려면 이 기능을 꺼줘야한다.
        QUEST_FAIL,          //퀘스트 실패 체크 
        ACTIVATE_LACK,        //행동력 비교 
    }


    void Awake()
    {
        for (int i = 0; i < m_OptionToggleList.Length; i++)
        {
            string key = string.Format("{0}{1}", "REPEAT_OPTION", i);
            int defaultValue = 1;


            // ACTIVATE_LACK, index 2, defaults to off; every other option defaults to on. Toggle
            // order must match OPTION_STATE.
            if (i == (int)OPTION_STATE.ACTIVATE_LACK)
            {
                defaultValue = 0;
            }

            int value = PlayerPrefs.GetInt(key, defaultValue);
            m_OptionToggleList[i].startsActive = (value == 1);
        }
    }

    public void OnClickStart()
    {
        OnClickClose();

        int bit = 0;

        for (int i = 0; i < m_OptionToggleList.Length; i++)
        {
            string key = string.Format("{0}{1}", "REPEAT_OPTION", i);
            int value = m_OptionToggleList[i].value ? 1 : 0;

            PlayerPrefs.SetInt(key,  value);

            // Bit i is set when toggle i is on, so toggles on, off, on give 1 + 4 = 5.
            bit |= (value << i);
        }

        SingletonMonoBehaviour<RepeatQuestManager>.Instance.ModeOption = bit;
        SingletonMonoBehaviour<RepeatQuestManager>.Instance.PlayMode = true;

    }

    public void OnClickClose()
    {
        WindowManager.Instance.Modalbase.SendMessage("OnCancel");
    }
}
