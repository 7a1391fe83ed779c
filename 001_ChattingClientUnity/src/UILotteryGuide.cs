/*
 * Fills a guide popup for a lottery shop item. Numbers 401 and 402 take the pet or item texts and
 * fill the grade gauge from Lottery_Grade[0] or [1]. Number 403 hides the gauge and formats its
 * text with CastStar[0] and [1]. Any other number leaves the labels unchanged and the gauge at 0.
 */
using UnityEngine;

public class UILotteryGuide : MonoBehaviour
{
    public LotteryGradeItem m_LotteryGradeItem;
    public UILabel m_Title;
    public UILabel m_Explantion;
    public UISprite m_PerfectStar;
    public UIRepositionScript m_Reposition;

    public void SetModal( ShopItemProperty property )
    {
        int CurGrade = 0;
        PKT_GetUserInfoResult myInven = cPacketManager.Instance.GetUserInfoResult();
        m_LotteryGradeItem.gameObject.SetActive(true);
        if( property.Number == 401 ) // 펫
        {
            m_Explantion.text = string.Format(Table<InGameMessageTable, GameMessage>.GetProperty("SHOP_POPUP_PET_CAST_GUIDE").text, property.CastStar[2], property.CastStar[2]);
            m_Title.text = Table<InGameMessageTable, GameMessage>.GetProperty("SHOP_POPUP_PET_CAST_GUIDE_TITLE").text;
            CurGrade = myInven.UserInfo2Inven.Lottery_Grade[0];
        }
        else if( property.Number == 402 ) // 아이템
        {
            m_Explantion.text = string.Format(Table<InGameMessageTable, GameMessage>.GetProperty("SHOP_POPUP_ITEM_CAST_GUIDE").text, property.CastStar[2], property.CastStar[2]);
            m_Title.text = Table<InGameMessageTable, GameMessage>.GetProperty("SHOP_POPUP_ITEM_CAST_GUIDE_TITLE").text;
            CurGrade = myInven.UserInfo2Inven.Lottery_Grade[1];
        }
        else if( property.Number == 403 ) // 하트
        {
            m_LotteryGradeItem.gameObject.SetActive(false);
            m_Explantion.text = string.Format(Table<InGameMessageTable, GameMessage>.GetProperty("SHOP_POPUP_HEART_CAST_GUIDE").text, property.CastStar[0], property.CastStar[1]);
            m_Title.text = Table<InGameMessageTable, GameMessage>.GetProperty("SHOP_POPUP_HEART_CAST_GUIDE_TITLE").text;
        }

        // CastStar must hold at least three values; the third picks the star sprite and fills the
        // pet and item texts.
        m_PerfectStar.spriteName = PetTable.GetStarSpriteName(property.CastStar[2]);

        m_LotteryGradeItem.SetGauge( CurGrade );
        // Runs last, so the layout is rebuilt from the updated labels and gauge.
        m_Reposition.Reposition();
    }

    /// <summary>
    /// Back button handler; hands navigation to WindowManager.FallBack.
    /// </summary>
    void OnClickBack()
    {
        WindowManager.Instance.FallBack();
    }
}
