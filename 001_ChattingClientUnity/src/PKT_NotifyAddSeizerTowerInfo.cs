/*
 * Applies a server notice about one tower to the cached seizer state in PKT_GetSeizerInfoResult.
 * PROTOUnmarshall first deletes cached tower pets whose slot byte in petStar is zero. It then
 * fills a SeizerTower from the proto and hands it to SetTowerInfo. SetTowerInfo updates the tower
 * dictionary, puts the tower into the list for its current state, resets production checks in
 * SeizerManager, and asks the seizer main screen to reload the tower when that state is active.
 * The parameterless and HTTP methods do nothing.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;



#region Marshall

[MessageHandler((short)ePacketID.PKT_NotifyAddSeizerTowerInfo)]
public class PKT_NotifyAddSeizerTowerInfo : cPacket
{
	// USING PACKET VARIABLE

	SeizerTower m_seizerTowerInfo;

	// USING PACKET FUNCTION
	public PKT_NotifyAddSeizerTowerInfo()
	{
		PacketID = (ushort)ePacketID.PKT_NotifyAddSeizerTowerInfo;
	}

	public SeizerTower SeizerTowerInfo
    {
        get { return m_seizerTowerInfo; }
    }

    public override void HTTPMarshall(ref JSONObject jObject)
    {
        if (jObject == null)
            return;
    }

	public override void HTTPUnmarshall(JSONObject jObject)
	{
	}

	public override void PROTOClear()
	{
	}

	public override void PROTOMarshall()
	{
	}

	/// <summary>
	/// Must be called with the proto tower, because the parameterless override is empty. A null
	/// proto returns early and leaves SeizerTowerInfo unchanged.
	/// </summary>
	public void PROTOUnmarshall(net.fenreto.dreamc.proto.SeizerTower proto )
	{
        if (proto == null)
            return;

        m_seizerTowerInfo = new SeizerTower();

        // Narrows all cached tower pets down to those whose TowerID matches the notified tower.
        List<SeizerTowerPet> curTowerPetTable = cPacketManager.Instance.GetSeizerInfoResult().SeizerTowerPetList.Values.ToList()
            .FindAll(
                delegate(SeizerTowerPet x)
                {
                    return x.TowerID == proto.towerId;
                }
            );
        if (curTowerPetTable != null)
        {
            // petStar packs one byte per slot, with the lowest byte for slot 0. For example,
            // petStar 0x0300 gives slot 0 the value 0 and slot 1 the value 3, so a cached pet at
            // ArrayIndex 0 is deleted and one at index 1 is kept.
            for (int i = 0; i < (int)MAX_TOWER_PET_SLOT.COUNT; ++i)
            {
                int petIndex = (int)((proto.petStar >> (i * 8)) & 0xFF);

                SeizerTowerPet curPet = curTowerPetTable.Find(
                    delegate(SeizerTowerPet x)
                    {
                        return x.ArrayIndex == i;
                    });

                if (curPet != null)
                {
                    if (petIndex == 0)
                    {
                        cPacketManager.Instance.GetSeizerInfoResult().DeleteSeizerTowerPetList(curPet.PetUID2);
                    }
                }
            }
        }

        // The tower is filled from the proto only after pet pruning, then stored through
        // SetTowerInfo.
        m_seizerTowerInfo.PROTOUnmarshall(proto);
        SetTowerInfo( m_seizerTowerInfo );
	}
	public override void PROTOUnmarshall()
	{
	}

    /// <summary>
    /// Keeps two caches in step: TowerInfoList, keyed by tower ID, and TowerStateList, which groups
    /// towers by state.
    /// </summary>
    private void SetTowerInfo( SeizerTower tower )
    {
        PKT_GetSeizerInfoResult item = cPacketManager.Instance.GetSeizerInfoResult();

        // An unknown tower gets a new SeizerTower filled by GameUtil.DeepCopy. For a known tower,
        // the existing dictionary entry is passed to DeepCopy as the target instead of being
        // replaced.
        if (!item.TowerInfoList.ContainsKey(tower.TowerID))
        {
            SeizerTower tempSeizerTower = new SeizerTower();

            GameUtil.DeepCopy(tower, tempSeizerTower);

            item.TowerInfoList.Add(tempSeizerTower.TowerID, tempSeizerTower);
        }
        else
        {
            // Only an already cached tower in TOWER_UPGRADE state gets UpgradeDate replaced by the
            // user info packet's UpgradeTowerTime times 1000 (1700 becomes 1700000). A new tower
            // keeps the UpgradeDate it got from the proto.
            if (tower.State == (int)TOWER_STATE.TOWER_UPGRADE)
            {
                PKT_GetUserInfoResult userInfo = 
                    (PKT_GetUserInfoResult)cPacketManager.Instance.Allocate((ushort)ePacketID.PKT_GetUserInfoResult);

                tower.UpgradeDate = userInfo.UserInfo2Seizer.UpgradeTowerTime * 1000; 
            }

            GameUtil.DeepCopy(tower, item.TowerInfoList[tower.TowerID]);
        }



        // An entry for this tower in another state's list is removed, then the bucket for the new
        // state is updated.
        TOWER_STATE curState = (TOWER_STATE)tower.State;
        foreach (var statePair in item.TowerStateList)
        {
            if (statePair.Key != curState)
            {
                statePair.Value.RemoveAll(
                    delegate(SeizerTower x)
                    {
                        return x.TowerID == tower.TowerID;
                    });
            }
        }
        // Any earlier entry with the same ID in this state's list is removed before adding, so
        // this path leaves at most one entry per tower in the list. An existing list stores the
        // tower object itself, while a new list gets a separate SeizerTower filled by DeepCopy.
        if (item.TowerStateList.ContainsKey(curState))
        {
            SeizerTower findTower = item.TowerStateList[curState].Find(
                delegate(SeizerTower x)
                {
                    return x.TowerID == tower.TowerID;
                });

            if (findTower != null)
            {
                item.TowerStateList[curState].Remove( findTower );
            }

            item.TowerStateList[curState].Add(tower);
        }
        else
        {
            List<SeizerTower> towerList = new List<SeizerTower>();

            SeizerTower tempTower = new SeizerTower();

            GameUtil.DeepCopy(tower, tempTower);

            towerList.Add(tempTower);
            item.TowerStateList.Add(curState, towerList);
        }

        // Called after both caches are updated, with the same tower object.
        SingletonMonoBehaviour<SeizerManager>.Instance.ResetCheckProduction(tower);

        // SeizerMainState
        GameState state = Main.Instance.Machine.GetCurrentState(StateGroupType.Game) as GameState;

        // A reload is requested only while the current Game-group state is SeizerMainState and its
        // MySequence is set. SendMessage with DontRequireReceiver raises no error when no
        // component defines ReloadTower.
        if (state != null && state.Statetype == StateType.Game_SeizerMainState)
        {
            SeizerMainState seizerMainState = state as SeizerMainState;
            if (seizerMainState.MySequence != null)
            {
                seizerMainState.MySequence.gameObject.SendMessage("ReloadTower", tower.TowerID, SendMessageOptions.DontRequireReceiver);
            }
        }
    }

}

#endregion
