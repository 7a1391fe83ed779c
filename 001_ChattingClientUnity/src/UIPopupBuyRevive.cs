/*
 * Shows how many revives the player holds and, while fewer than three, counts down in real time to
 * the next one. Init reads the count, remaining seconds and start time through GetReviveInfoFunc,
 * lights that many slot objects and fills the single and all-buy gold prices. CheckReviveInfo then
 * works on the same m_remainTime and m_reviveStartTime, ticking once a second and lighting a slot
 * each time the timer runs out.
 */
using System;
using System.Collections;
using UnityEngine;

public class UIPopupBuyRevive : MonoBehaviour
{
	/// <summary>
	/// Must be assigned before Init runs, because Init invokes it directly.
	/// </summary>
	public delegate void GetReviveInfoDelegate(ref int revivecount, ref double remaintime, ref double starttime);

	private const uint ReviveItemIndex = 102000700u;

	private const int MAX_REVIVE = 6;

	public UIPopupBuyRevive.GetReviveInfoDelegate GetReviveInfoFunc;

	public GameObject[] m_ReviveObject;

	public UILabel m_RemainTimeLabel;

	public UILabel m_OneBuyPriceLabel;

	public UILabel m_AllBuyPriceLabel;

	private int m_reviveCount;

	private double m_remainTime;

	private double m_reviveStartTime;

	private MasterItemsProperty m_itemProperty;

	public void Init()
	{
		this.m_itemProperty = Table<ItemMasterTable, MasterItemsProperty>.GetProperty(102000700u);
		this.GetReviveInfoFunc.Invoke(ref this.m_reviveCount, ref this.m_remainTime, ref this.m_reviveStartTime);
		GameObject[] reviveObject = this.m_ReviveObject;
		for (int i = 0; i < reviveObject.Length; i++)
		{
			GameObject gameObject = reviveObject[i];
			gameObject.SetActive(false);
		}
		// All slots are hidden first, then the first m_reviveCount are shown, so m_reviveCount
		// must not exceed m_ReviveObject's length.
		for (int j = 0; j < this.m_reviveCount; j++)
		{
			this.m_ReviveObject[j].SetActive(true);
		}
		this.m_OneBuyPriceLabel.gameObject.SetActive(false);
		this.m_AllBuyPriceLabel.gameObject.SetActive(false);
		base.StopCoroutine("CheckReviveInfo");
		// The refill timer runs only below three revives, and at six or more the price labels stay
		// hidden.
		if (this.m_reviveCount < 3)
		{
			base.StartCoroutine(this.CheckReviveInfo());
		}
		if (this.m_reviveCount >= 6)
		{
			return;
		}
		this.m_OneBuyPriceLabel.gameObject.SetActive(true);
		this.m_AllBuyPriceLabel.gameObject.SetActive(true);
		this.m_OneBuyPriceLabel.text = string.Format("{0}", this.m_itemProperty.NeedGold);
		// The all-buy price covers the revives missing up to six: NeedGold 100 with 2 held gives
		// 100 * (6 - 2) = 400.
		this.m_AllBuyPriceLabel.text = string.Format("{0}", this.m_itemProperty.NeedGold * (long)(6 - this.m_reviveCount));
	}

	private void OnDestroy()
	{
		base.StopAllCoroutines();
	}

	private IEnumerator CheckReviveInfo()
	{
		int count = this.m_reviveCount;
		if (!base.gameObject.activeInHierarchy)
		{
			yield return new WaitForSeconds(0.5f);
		}
		for (;;)
		{
			double now = (double)Time.realtimeSinceStartup;
			// Seconds left are the remaining time minus the real time elapsed: remain 10, start
			// 100 and now 115 give -5, so a revive is granted.
			double revivetime = this.m_remainTime - (now - this.m_reviveStartTime);
			if (revivetime <= 0.0)
			{
				count++;
				this.m_AllBuyPriceLabel.text = string.Format("{0}", this.m_itemProperty.NeedGold * (long)(6 - count));
				this.m_ReviveObject[count - 1].SetActive(true);
				// The overshoot carries into the next 1200-second interval, so -5 leaves 1195,
				// except once the count reaches three, where the full 1200 is used.
				this.m_remainTime = 1200.0 + revivetime;
				this.m_reviveStartTime = now;
				if (count >= 3)
				{
					this.m_remainTime = 1200.0;
				}
			}
			TimeSpan time = TimeSpan.FromSeconds(revivetime);
			this.m_RemainTimeLabel.text = string.Format("{0:D2}:{1:D2}", time.Minutes, time.Seconds);
			// The loop ends when the popup is hidden or the count reaches three.
			if (!base.gameObject.activeInHierarchy)
			{
				break;
			}
			if (count >= 3)
			{
				break;
			}
			yield return new WaitForSeconds(1f);
		}
		yield break;
	}

	private bool CheckMoney(int count)
	{
		PKT_GetUserInfoResult pKT_GetUserInfoResult = (PKT_GetUserInfoResult)cPacketManager.Instance.Allocate((uint)ePacketID.PKT_GetUserInfoResult);
		if ((long)((ulong)pKT_GetUserInfoResult.Gold) < this.m_itemProperty.NeedGold)
		{
			IngamePlay.Instance.PopupGoldShop(null);
			return false;
		}
		return true;
	}

	private void OnClickAllBuy()
	{
		this.OnClickClose();
	}

	private void OnClickClose()
	{
		WindowManager.Instance.FallBack();
	}
}
