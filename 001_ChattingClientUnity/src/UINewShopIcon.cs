/*
 * Drives one shop entry. Awake caches the buy prompt text and gives the buy button a unique name.
 * SetItem fills the entry from a ShopInfo and works out the total count, event bonus included.
 * OnClickBuy checks inventory limits, then opens either a gift flow or a confirm box. BuyOK, the
 * confirm callback, sends a lottery request, an in-game purchase, or a store purchase. m_Shopinfo,
 * m_BuyCount and m_GiftTargetUID carry state between these steps, so SetItem must run before any
 * click.
 */
using UnityEngine;
using System;

public class UINewShopIcon : MonoBehaviour 
{
	[Serializable]
	public class LotteryObj
	{
		public	GameObject			m_GameObject;
		public	UISprite			m_StartStar;
		public	UISprite			m_EndStar;
		public	GameObject			m_PerfectObj;
		public	UISprite			m_PerfectStar;
		public	LotteryGradeItem	m_LotteryGradeItem;
	}

	[Serializable]
	public class BaseInfoObj
	{
		public	UILabel			m_ItemName;
		public	UISprite		m_ItemIcon;
		public	UISprite		m_ConsumeIcon;
		public	UILabel			m_ConsumePrice;
		public	GameObject		m_BuyBtn;
	}

	[Serializable]
	public class BonusInfoObj
	{
		public	GameObject		m_Object;
		public	UILabel			m_bonusLabel;
		public	GameObject		m_LabelObject;

		public void SetEnable( int BonusCount )
		{
			// A count of 0 hides the bonus badge; otherwise it shows "+N" and recentres the label
			// before it becomes visible.
			if ( BonusCount == 0 )
			{
				m_Object.SetActive( false );
				return;
			}

			m_bonusLabel.text = string.Format( "+{0}",  BonusCount );

			GameUtil.UIReposition( m_LabelObject.transform, GameUtil.UISortType.COLCENTER, new Vector3( 0.0f, 0.0f, 0.0f ), true );
			m_Object.SetActive( true );
		}
	}

	public	UISprite		m_SellItemIcon;
	public	UILabel			m_BonusLabel;
    public	LotteryObj		m_LotteryObj;
	public	GameObject		m_GradeItem;
	
	public UIRepositionScript	m_Reposition;

	public	BaseInfoObj		m_BaseInfo;
	public	GameObject		m_GuideBtn;
	public	BonusInfoObj	m_bonusinfoObject;

	public	GameObject		m_GiftObj;				// 구매상품이 선물대상일 경우 true

	string		m_BuyWord = string.Empty;
	ShopInfo	m_Shopinfo;
	long		m_GiftTargetUID;

	int					m_BuyCount;
	public	UIRepositionScript	m_BuyCountReposition;

	void Awake ()
	{
		m_BuyWord = Table<InGameMessageTable, GameMessage>.GetProperty( "BUYWORD" ).text;

		// Adds the icon's object name to the button name, so a button called Buy on icon Item3
		// becomes Buy_Item3.
		m_BaseInfo.m_BuyBtn.name = string.Format( "{0}_{1}", m_BaseInfo.m_BuyBtn.name, gameObject.name );
	}

	public void SetItem( ShopInfo info )
	{
		m_Shopinfo = info;

		m_BaseInfo.m_ItemIcon.spriteName = m_Shopinfo.m_ShopProperty.IconName;
		m_BaseInfo.m_ItemIcon.MakePixelPerfect();

		if ( m_Shopinfo.m_ShopProperty.ItemCount == 0 )
		{
			m_BaseInfo.m_ItemName.text = string.Format( "{0}", m_Shopinfo.m_ItemProperty.Name );
		}
		else
		{
			m_BaseInfo.m_ItemName.text = string.Format( "{0} {1}", m_Shopinfo.m_ItemProperty.Name, m_Shopinfo.m_ShopProperty.ItemCount );
		}

		m_GiftObj.SetActive( m_Shopinfo.m_ShopProperty.IsGift );

		int iAddBonusCount = 0;
		PKT_GetUserInfoResult userInfo = cPacketManager.Instance.GetUserInfoResult();

		EventBuffProperty buffProperty;
		// Looks up the event buff for this item's shop tab.
		buffProperty = userInfo.UserInfo2Buff.GetBuff( EventBuffGroupType.Manage, ShopTable.GetBuffType( m_Shopinfo.m_ShopProperty.ShopTab ) );
		if ( buffProperty != null )
		{
			// Point is read as a percentage: with Point 150, ItemCount 30 and BonusCount 10, the
			// extra is (30+10)*0.5 = 20, truncated toward zero.
			int iBonusCount = buffProperty.Point - 100;
			iAddBonusCount = (int)( ( m_Shopinfo.m_ShopProperty.ItemCount + m_Shopinfo.m_ShopProperty.BonusCount ) * ( iBonusCount/100.0f ) );
		}

		// The badge shows the table bonus plus the event extra, 10+20 = 30 in that example.
		m_bonusinfoObject.SetEnable( (int)m_Shopinfo.m_ShopProperty.BonusCount + iAddBonusCount );

		GameUtil.SetShopMoneyComponent( m_BaseInfo.m_ConsumeIcon, m_BaseInfo.m_ConsumePrice, m_Shopinfo.m_ShopProperty );

		m_BuyCountReposition.Reposition();

		m_GuideBtn.SetActive( false );

		// Entries 401 and 402 show the lottery gauge; 401 reads Lottery_Grade[0] and 402 reads
		// Lottery_Grade[1]; 403 shows only the guide button.
		if ( m_Shopinfo.m_ShopProperty.Number == 401 || m_Shopinfo.m_ShopProperty.Number == 402 )
		{
            m_LotteryObj.m_GameObject.SetActive( true );

			int iGrade;

			if ( m_Shopinfo.m_ShopProperty.Number == 401 )
				iGrade = userInfo.UserInfo2Inven.Lottery_Grade[0];	// 일반 뽑기
			else
				iGrade = userInfo.UserInfo2Inven.Lottery_Grade[1];	// 프리미엄 뽑기

            m_LotteryObj.m_StartStar.spriteName = PetTable.GetStarSpriteName( m_Shopinfo.m_ShopProperty.CastStar[0] );
            m_LotteryObj.m_EndStar.spriteName = PetTable.GetStarSpriteName( m_Shopinfo.m_ShopProperty.CastStar[1] );

			// The third CastStar sprite is shown only when the grade equals 7.
			if ( iGrade == 7 )
			{
				m_LotteryObj.m_PerfectStar.spriteName = PetTable.GetStarSpriteName( m_Shopinfo.m_ShopProperty.CastStar[2] );
				m_LotteryObj.m_PerfectObj.SetActive( true );
			}
			else
			{
				m_LotteryObj.m_PerfectObj.SetActive( false );
			}

			m_LotteryObj.m_LotteryGradeItem.SetGauge( iGrade );
			m_GradeItem.SetActive( true );
		}
		else if ( m_Shopinfo.m_ShopProperty.Number == 403 )
		{
			m_LotteryObj.m_GameObject.SetActive( false );
			m_GradeItem.SetActive( false );
			m_GuideBtn.SetActive( true );
		}
        else
        {
            m_LotteryObj.m_GameObject.SetActive( false );
            m_GradeItem.SetActive( false );
        }


		m_BuyCount = 0;
		// m_BuyCount is the total handed out (40+20 = 60 in the example above); the gift popup and
		// the energy check read it.
		m_BuyCount = m_Shopinfo.m_ShopProperty.ItemCount + (int)m_Shopinfo.m_ShopProperty.BonusCount + iAddBonusCount ;

		m_Reposition.Reposition();
	}

	string GetSellIconName()
	{
		if ( 1 == m_Shopinfo.m_ItemProperty.ItemType )
		{
			return string.Format ( "Icon_Gem" );
		}
		else if ( 2 == m_Shopinfo.m_ItemProperty.ItemType )
		{
			return string.Format ( "" );
		}

		return string.Empty;
	}

	void OnClickBuy ()
	{
		// Material items are refused when the material inventory has reached the global
		// UNIQUE_INVEN_COUNT cap, or when IsMaxCheckUniqueInven reports this type full.
		if ( m_Shopinfo.m_ShopProperty.MaterialType != 0 )		//재료
		{
			PKT_GetUserInfoResult itemInfo = cPacketManager.Instance.Allocate( (uint)ePacketID.PKT_GetUserInfoResult ) as PKT_GetUserInfoResult;

			if ( itemInfo.MaterialItemInven.Count >= GrobalVariableTable.GetGrobalVariable( GrobalVariableTable.ValueType.UNIQUE_INVEN_COUNT ) )
			{
				WindowManager.Instance.MessageBox( Table<InGameMessageTable, GameMessage>.GetProperty( "UNIQUE_MAX_INVEN_WARRNING" ).text );
				return;
			}

			if ( itemInfo.IsMaxCheckUniqueInven( m_Shopinfo.m_ShopProperty.MaterialType, m_Shopinfo.m_ShopProperty.UniqueType ) )
			{
				WindowManager.Instance.MessageBox( Table<InGameMessageTable, GameMessage>.GetProperty( "UNIQUE_ONE_MAX_INVEN_WARRNING" ).text );
				return;
			}
		}

        string strSellItemCnt = string.Empty;

        if (m_Shopinfo.m_ShopProperty.ItemCount == 0)
        {
            strSellItemCnt = string.Format("{0}", m_Shopinfo.m_ItemProperty.Name);
        }
        else
        {
            strSellItemCnt = string.Format("{0} {1}", m_Shopinfo.m_ItemProperty.Name, m_Shopinfo.m_ShopProperty.ItemCount);
        }

		string message = string.Format ( "'{0}'\n{1}", strSellItemCnt, m_BuyWord );

		// Reset on every click so that only a friend-home gift carries a target into BuyOK.
		m_GiftTargetUID = 0;

		if ( m_Shopinfo.m_ShopProperty.IsGift )
		{
			// If the game came from a friend's home, that friend is the gift target and only a
			// confirm box is needed; otherwise the friend picker popup takes over and this method
			// opens no confirm box.
			if ( Main.Instance.Machine.GetGamePreState().Statetype == StateType.Game_FriendHomeState )
			{
				PKT_GetBuddyHomeUserInfoResult userinfo = cPacketManager.Instance.Allocate ( (uint)ePacketID.PKT_GetBuddyHomeUserInfoResult ) as PKT_GetBuddyHomeUserInfoResult;
				m_GiftTargetUID = userinfo.UserUID;
				message = string.Format ( "'{0}'\n{1}{2}", m_Shopinfo.m_ItemProperty.Name, userinfo.Name, Table<InGameMessageTable, GameMessage>.GetProperty( "BUYGIFTWORD" ).text );
				WindowManager.Instance.DoModal( ModalType.ModalType_NewOKNO, message, BuyOK );
			}
			else
			{
				UIModal modal = WindowManager.Instance.DoModal( ModalType.ModalType_GIFT_FRIEND );
				UIPopupGiftFriend popup = modal.GetModalList<UIPopupGiftFriend>( ModalType.ModalType_GIFT_FRIEND );

				if ( popup == null )
				{
					return;
				}

				popup.Init( m_Shopinfo.m_ShopProperty, m_Shopinfo.m_ItemProperty, m_BuyCount );
			}
		}
		else
		{
			PKT_GetUserInfoResult.INVEN_CHECK_TYPE check = cPacketManager.Instance.GetUserInfoResult().IsInvenCheck();

			// 캐스팅 상품이면 인벤토리 체크
			if ( m_Shopinfo.m_ShopProperty.Number == 403 )
			{
				if ( check != PKT_GetUserInfoResult.INVEN_CHECK_TYPE.NONE )
				{
					if ( check == PKT_GetUserInfoResult.INVEN_CHECK_TYPE.PET )
					{
						WindowManager.Instance.DoModal( ModalType.ModalType_NewOK, Table<InGameMessageTable, GameMessage>.GetProperty( "CAST_PETINVEN_MAX" ).text );
						return;
					}
					else if ( check == PKT_GetUserInfoResult.INVEN_CHECK_TYPE.ITEM )
					{
						WindowManager.Instance.DoModal( ModalType.ModalType_NewOK, Table<InGameMessageTable, GameMessage>.GetProperty( "CAST_ITEMINVEN_MAX" ).text );
						return;
					}
				}
			}

			WindowManager.Instance.DoModal( ModalType.ModalType_NewOKNO, message, BuyOK );
		}
	}

	void BuyOK ()
	{
		PKT_GetUserInfoResult userInfo = cPacketManager.Instance.GetUserInfoResult();
		// Not enough gems opens the gem shop and stops the purchase.
		if ( m_Shopinfo.m_ShopProperty.NeedGem > 0 )
		{
			if ( userInfo.Gem < m_Shopinfo.m_ShopProperty.NeedGem )
			{
                IngamePlay.Instance.PopupGemShop(null);
                return;
			}
		}

		// Items on shop tab 95 go to the lottery request instead of a purchase.
		if ( 95 == m_Shopinfo.m_ItemProperty.Shop_tab )
		{
			ItemCast ();
			return;
		}

		int prodID = IAPManager.MakeCashProductID( m_Shopinfo.m_ShopProperty.ID );

		// -1 means this shop ID has no store product, so the game's own currency is checked (then
		// activity energy) before the buy request is sent.
		if ( prodID == -1 )
		{
			if ( GameUtil.CheckGameMomney( (int)m_Shopinfo.m_ShopProperty.NeedGem, (int)m_Shopinfo.m_ShopProperty.NeedGold , 0,null) )
			{
				if ( GameUtil.CheckActivityEnergy ( m_Shopinfo.m_ShopProperty, m_BuyCount ) )
					cLinkManager.Instance.BuyReq ( new object[] { m_Shopinfo.m_ShopProperty.ID } );
			}
		}
		else
		{
			// Saves the shop ID under SelectCashID, then starts the store purchase with the
			// product ID, the gift target (0 when there is none) and the dollar price.
			PlayerPrefs.SetInt( "SelectCashID", m_Shopinfo.m_ShopProperty.ID );
			SingletonMonoBehaviourWithName<IAPManager>.Instance.InitializeIAP( prodID, m_GiftTargetUID, m_Shopinfo.m_ShopProperty.NeedDollar );
		}
	}

	bool CheckConditionBuyItem( MasterItemsProperty property )
	{
        return GameUtil.CheckGameMomney((int)property.NeedGem, (int)property.NeedGold,0,null);	
	}

	void ItemCast()
	{
		// Sends the entry's CastItemIndex with a second argument of 0.
		cLinkManager.Instance.TryLottery( new object[] {m_Shopinfo.m_ShopProperty.CastItemIndex, 0} );
	}

	void OnCastGuide()
	{
		WindowManager.Instance.DoModal( ModalType.ModalType_LotteryGuide );
		// Opens the modal first, then reads it back from the window manager's modal base and fills
		// it with this entry.
		UILotteryGuide modal = WindowManager.Instance.Modalbase.GetModalList<UILotteryGuide>( ModalType.ModalType_LotteryGuide );

		if ( modal == null )
		{
			return;
		}

		modal.SetModal( m_Shopinfo.m_ShopProperty );
	}
}
