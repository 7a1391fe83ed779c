/*
 * Lists friends for picking a quest friend pet in an infinite scroll view. Setting Friends sorts
 * that same list in place: friends off cooldown first, then higher pet star, then higher enchant
 * level, then higher pet level. Initialize builds the rows from that list. It adds one invite row
 * after the friends unless the count of entries with UserUID different from PetIndex has reached
 * the friend cap. It also shows the empty-friend label when the list is empty.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class FriendPetSelectScrollView : CustomInfiniteScrollViewMono<FriendPetSelectItem>
{
	public UILabel m_EmptyFriend;

	private List<BuddyInfo> m_Friends;

	private void Awake()
	{
		this.AwakeInfinite();
	}

	public override void Initialize()
	{
		this.InitInfinite();
		this.InitDataInfinite();
	}

	public List<BuddyInfo> Friends
	{
		get
		{
			return this.m_Friends;
		}
		set
		{
			this.m_Friends = value;
			// Example: two friends off cooldown with equal star, one at enchant 2 and one at
			// enchant 5, sort with the enchant-5 friend first.
			this.m_Friends.Sort(delegate(BuddyInfo xBuddy, BuddyInfo yBuddy)
			{
				bool xCooldown = GameUtil.GetLeftTime(xBuddy.QuestReuseLeftTime, xBuddy.UseLeftSceneTime) > 0.0;
				bool yCooldown = GameUtil.GetLeftTime(yBuddy.QuestReuseLeftTime, yBuddy.UseLeftSceneTime) > 0.0;
				if (xCooldown != yCooldown)
				{
					return xCooldown ? 1 : -1;
				}
				PetProperty property = Table<PetTable, PetProperty>.GetProperty(xBuddy.PetIndex);
				PetProperty property2 = Table<PetTable, PetProperty>.GetProperty(yBuddy.PetIndex);
				if (property.Star.CompareTo(property2.Star) == 0)
				{
					if (xBuddy.PetEnchantLevel == yBuddy.PetEnchantLevel)
					{
						return -xBuddy.PetLevel.CompareTo(yBuddy.PetLevel);
					}
					return -xBuddy.PetEnchantLevel.CompareTo(yBuddy.PetEnchantLevel);
				}
				else
				{
					return -property.Star.CompareTo(property2.Star);
				}
			});
		}
	}

	protected override void InitDataInfinite()
	{
		int rowCount = 0;
		// With 3 such entries and a cap of 50, the view gets 4 rows, and the last one becomes the
		// invite row.
		if (this.m_Friends.FindAll((BuddyInfo rx) => rx.UserUID != rx.PetIndex).Count >= FriendManagementTable.GetVariable(FriendManagementTable.e_ValueType.FRIEND_MAXCOUNT))
		{
			rowCount = this.m_Friends.Count;
		}
		else
		{
			rowCount = this.m_Friends.Count + 1;
		}
		this.ScrollView.DataNum = rowCount;
		this.ScrollView.Init();
		if (this.m_Friends.Count == 0)
		{
			this.m_EmptyFriend.text = Table<InGameMessageTable, GameMessage>.GetProperty("EMPTY_FRIEND").text;
			this.m_EmptyFriend.gameObject.SetActive(true);
		}
		else
		{
			this.m_EmptyFriend.gameObject.SetActive(false);
		}
	}

	protected override FriendPetSelectItem InitObject(GameObject obj, int datapos)
	{
		FriendPetSelectItem friendPetSelectItem = base.InitObject(obj, datapos);
		if (friendPetSelectItem == null)
		{
			obj.SetActive(false);
			return null;
		}
		obj.SetActive(true);
		// A row past the last friend is the invite row. It is hidden when onCBT_Friend is 0, and
		// otherwise is shown through SetUI(null). Both cases return null.
		if (this.m_Friends.Count - 1 < datapos)
		{
			if (LoadCDNConfigJSON.Instance.GetData().onCBT_Friend == 0)
			{
				obj.SetActive(false);
				return null;
			}
			friendPetSelectItem.SetUI(null);
			return null;
		}
		else
		{
			friendPetSelectItem.SetUI(this.m_Friends[datapos]);
		}
		return friendPetSelectItem;
	}
}
