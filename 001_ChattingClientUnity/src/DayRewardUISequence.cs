/*
 * Builds the daily login reward board and stamps the days already claimed. On activation it
 * rebuilds one cell per reward table row, then reads the cached reward result packet. Earlier
 * stamps are added already finished; when the result code is 0, the latest stamp is animated after
 * a one-second delay and a reward pop-up effect is shown. Going back returns to the game, sets the
 * result code to 1 on a result code of 0 or the test flag, and triggers the first-login popup
 * check.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class DayRewardUISequence : GameSeqence
{
    const string REWARD_EFFECT_NAME = "FX_Pop_Skill_Level_Up_02";

    MasterItemsProperty m_MasterItemProperty;

    private List<DayRewardItem> m_Items = new List<DayRewardItem>();

    public UILabel m_Label_RewardExplain;
    public GameObject m_CloseBtn;

    public GameObject m_ItemParent;
    public UILabel m_LabelTitle;

    public UILabel m_RemainLabel;
    public GameObject m_RewardObject;

    
    //Stamp 달리기
    
    private GameObject ItemStamp;
    private Animation ItemStampAnimation;
    private int nStampNum = 0;
    private int m_RewardTotalCount = 0;

    private DayRewardEffect m_rewardeffectObject;
    
    void Start()
    {
        if (cPacketManager.Instance != null)
        {
            // Registers the request and result packet pair for this window, only when the packet
            // manager exists.
            AddPacketAction((int)ePacketID.PKT_GetRewardOfDays, (int)ePacketID.PKT_GetRewardOfDaysResult);
        }
    }

    void OnActivateWindow()
    {
        m_RewardTotalCount = Table<DayRewardItemTable, DayRewardItemProperty>.GetPropertyCount();
        GameObject ItemPrefab_ = ResourceManager.Instance.RetrieveObject<GameObject>("Resources/UI/GameSquence/DayRewardItem");

        // Cells from an earlier opening are destroyed first, so reopening does not stack a second
        // grid.
        foreach (DayRewardItem oldItem in m_Items)
        {
            if (oldItem != null)
            {
                Destroy(oldItem.gameObject);
            }
        }
        m_Items.Clear();

        for (int i = 0; i < m_RewardTotalCount; ++i)
        {
            DayRewardItemProperty property = Table<DayRewardItemTable, DayRewardItemProperty>.GetProperty(i);
            if (property == null)
            {
                continue;
            }

            GameObject gameobject = Instantiate(ItemPrefab_) as GameObject;
            GameUtil.SetGameObjectLayer(gameobject, LayerMask.NameToLayer("GameUI"));

            gameobject.name = string.Format("{0}{1}", gameobject.name, i);

            DayRewardItem item = gameobject.GetComponent<DayRewardItem>();
            item.SetUI(i, property.INDEX, property.COUNT);

            gameobject.transform.parent = m_ItemParent.transform;
            // Seven columns 105 units apart: index i goes to column i%7 and row i/7, e.g. i = 9
            // lands at (-105, 25).
            gameobject.transform.localPosition = new Vector3(-315 + (105 * (i%7)), 130 - (105 * ( i/7)), 0);
            gameobject.transform.localScale = Vector3.one;

            if (item != null)
            {
                m_Items.Add(item);
            }
         

        }

        SetItemValue();
    }

    void OnDeactivateWindow()
    {
        // Stops a pending stamp animation and removes the reward effect by calling OnDestroy
        // directly.
        StopAllCoroutines();

        OnDestroy();

    }
    
    void OnDestroy()
    {
        if (m_rewardeffectObject != null)
        {
            GameObject.Destroy(m_rewardeffectObject.gameObject);
            m_rewardeffectObject = null;
        }
    }

    void SetItemPrefab()
    {
       
    }
 

    void SetItemValue()
    {
        m_LabelTitle.text = Table<InGameMessageTable, GameMessage>.GetProperty("DAYREWARD_TITLE").text;

        PKT_GetRewardOfDaysResult packet = cPacketManager.Instance.Allocate((uint)ePacketID.PKT_GetRewardOfDaysResult) as PKT_GetRewardOfDaysResult;
		// RewardCount is the number of days to stamp; it is capped at the table size just below.
		nStampNum = packet.RewardCount;

        if (ItemStamp == null)
            ItemStamp = ResourceManager.Instance.RetrieveObject<GameObject>("Resources/Effects/Day_Stamp_Effect");

        if (nStampNum > m_RewardTotalCount)
        {
            nStampNum = m_RewardTotalCount;
        }

        // 마지막 애니만 적용
        int laststampani = 0;

        // When the result code is 0, the final stamp is left out of the instant loop and animated
        // by StampCoroutine instead.
        if (packet.ResultCode == 0)
        {
            laststampani = 1;
        }

        // Each earlier stamp's clip is set to its end time before playing, so it appears already
        // stamped with no visible animation.
        for (int i = 0; i < nStampNum - laststampani; i++)
        {
            Transform parentTransform = m_Items[i].ItemStamp.transform;

            GameObject temp = NGUITools.AddChild(parentTransform.gameObject, ItemStamp);

            Animation animation = temp.GetComponent<Animation>();
            float time = animation.GetClip("Stamp").length;

            animation["Stamp"].time = time;
            animation.Play("Stamp");
        }


        if (laststampani == 1)
        {
            StopCoroutine("StampCoroutine");
            StartCoroutine(StampCoroutine(1));
        }

        // Days left use the uncapped RewardCount, e.g. 30 rows and 12 rewards shows 18; at or
        // above the total the counter is hidden.
        int remainItemCount = m_RewardTotalCount - packet.RewardCount;
        if (remainItemCount > 0)
        {
            m_RewardObject.SetActive(true);
            m_RemainLabel.text = string.Format("{0}", remainItemCount);
        }
        else
        {
            m_RewardObject.SetActive(false);
        }


        CreateLastRewardEffect(laststampani, packet.RewardCount);

    }

    /// <summary>
    /// 마지막 스탬프가 찍힐때만 보상 연출을 해줌
    /// </summary>
    /// <param name="laststampani">마지막 스탬프연출을 체크하는 변수</param>
    void CreateLastRewardEffect(int laststampani, int day)
    {
        if (laststampani == 0)
        {
            return;
        }

        GameObject go = GameObjGenerator.Instance.GenerateUIEffect(this.gameObject, REWARD_EFFECT_NAME, Vector3.zero, this.gameObject.layer);

        if (go == null)
        {
            return;
        }

        // The effect is kept so OnDestroy can remove it when the window closes.
        m_rewardeffectObject = go.GetComponent<DayRewardEffect>();
        m_rewardeffectObject.Init(day);
    }

    void OnBack()
    {
        IngamePlay.Instance.GameReturnBack();
        Main.Instance.Machine.EnableGameReserveState();

        PKT_GetRewardOfDaysResult packet = cPacketManager.Instance.Allocate((uint)ePacketID.PKT_GetRewardOfDaysResult) as PKT_GetRewardOfDaysResult;
        // The popup manager's test flag forces this path even after the result code has been set.
        if (packet.ResultCode == 0 || SingletonMonoBehaviour<SmartPopupManager>.Instance.ISTestCode)
        {
            packet.ResultCode = 1;

            SingletonMonoBehaviour<SmartPopupManager>.Instance.CheckSmatPopupEvent(SmartPopupManager.ActionType.FirstLogin);
        }
         
    }

 
    IEnumerator StampCoroutine(float waittime)
    {
        yield return new WaitForSeconds(waittime);

        // Zero stamps is treated as one, so the first cell still gets the animated stamp.
        if (nStampNum == 0)
        {
            nStampNum = 1;
        }

        Transform parentTransform = m_Items[nStampNum - 1].ItemStamp.transform;
        // A new stamp is placed at the cell's stamp position and parented under the old stamp
        // object, and the cell's ItemStamp now refers to the new instance.
        m_Items[nStampNum - 1].ItemStamp = Instantiate(ItemStamp, m_Items[nStampNum - 1].ItemStamp.transform.position, m_Items[nStampNum - 1].ItemStamp.transform.rotation) as GameObject;
        m_Items[nStampNum - 1].ItemStamp.transform.parent = parentTransform.transform;

        m_Items[nStampNum - 1].ItemStamp.GetComponent<Animation>().Play();
        StopCoroutine("StampCoroutine");
    }


    public void SetItemValue(int nAnyDay, int nItemIndexA, int nCount)
    {
    }
}
