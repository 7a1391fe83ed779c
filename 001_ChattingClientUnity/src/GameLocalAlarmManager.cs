/*
 * Schedules local notifications through PlatformHelper while the app is paused and stops them when
 * it resumes. Two flags, set by ActivateCombackAlarm and ActivateOtherAlaram, gate everything:
 * with neither set, pausing does nothing and ClearAllData skips the platform. On pause,
 * StartGameLocalAlarm checks the player's push option, registers a three-day comeback alarm and/or
 * tower-upgrade and energy-full alarms computed from cached packet results, then starts the
 * platform alarms.
 */
using System;
using UnityEngine;



public class GameLocalAlarmManager : SingletonMonoBehaviour<GameLocalAlarmManager>
{

    /// <summary>
    /// Values are alarm ids passed to the platform; hero energy ids are offset per character from
    /// SeizerHeroEnergy.
    /// </summary>
    public enum Type
    {
        SeizerTowerUpgrade = 0,
        HourGlassMax = 100,
        SeizerHeroEnergy = 150,
        combackInThreeDays = 200,
        QUEST_ENERGY = 250,
        Max,
    }

    private const int SEC_IN_MS = 1000;
    /// <summary>
    /// 24 × 60 × 60 × 1000.
    /// </summary>
    private const int DAY_IN_MS = 86400000;

    private bool bInitForComebackAlarm = false;
    private bool bInitForOther = false;

    public void ActivateCombackAlarm()
    {
        bInitForComebackAlarm = true;
    }

    public void ActivateOtherAlaram()
    {
        bInitForOther = true;
    }


    /// <summary>
    /// Platform alarms are cleared only if something was activated; both flags are reset either
    /// way.
    /// </summary>
    public void ClearAllData()
    {
        if (bInitForComebackAlarm || bInitForOther)
        {
            PlatformHelper.Instance.ClearAllLocalAlaram();
        }
        bInitForComebackAlarm = false;
        bInitForOther = false;
    }

    public void AddAlaram(int nID_, long lLeftTime_, string strFrom_, string strMessage_)
    {
        PlatformHelper.Instance.AddGameLocalAlarm(strFrom_, strMessage_, lLeftTime_, nID_);
    }

    public void RemoveAlaram(int nID_)
    {
        PlatformHelper.Instance.ReleaseGameLocalAlarm(nID_);
    }

    private void RegisterCombackAlarmToSystem()
    {
        // Three days in milliseconds, i.e. 3 × DAY_IN_MS.
        long lLeftTime_ = 259200000L;

        AddAlaram((int)Type.combackInThreeDays, lLeftTime_,
            Table<InGameMessageTable, GameMessage>.GetProperty("LOCAL_PUSH_COMEBACK_PLZ_TITLE").text,
            Table<InGameMessageTable, GameMessage>.GetProperty("LOCAL_PUSH_COMEBACK_PLZ").text);
    }

    /// <summary>
    /// Unity passes true when the app goes to the background and false when it returns.
    /// </summary>
    void OnApplicationPause(bool bPaused_)
    {
        if ((!bInitForComebackAlarm) && (!bInitForOther))
            return;

        if (bPaused_)
        {
            StartGameLocalAlarm();
        }
        else
        {
            PlatformHelper.Instance.StopGameLocalAlarm();
        }
    }

    /// <summary>
    /// Unlike ClearAllData, this only resets the flags and leaves already registered platform
    /// alarms in place.
    /// </summary>
    public void DisableGameAlarm()
    {
        bInitForComebackAlarm = false;
        bInitForOther = false;
    }

    public void StartGameLocalAlarm()
    {
        if ((!bInitForComebackAlarm) && (!bInitForOther))
            return;

        // The option defaults to 1, so alarms stay on unless the player has saved 0.
        int bEnablePush_ = PlayerPrefs.GetInt(PlatformHelper.PPKEY_OPTION_GAMEALARMPUSH, 1);
        if (0 == bEnablePush_)
        {
            return;
        }

        if (bInitForComebackAlarm)
        {
            RegisterCombackAlarmToSystem();
        }

        if (bInitForOther)
        {
            RegisterSeizerTowerUpgradeCompelte();
            RegisterSeizerMaxEnery();
            RegisterQuestMaxEnery();
        }

        // Called only after all alarms have been added.
        PlatformHelper.Instance.StartGameLocalAlarm();
    }

    private void RegisterSeizerTowerUpgradeCompelte()
    {
        // Reads the cached seizer info result; only the first qualifying tower in key order gets
        // an alarm, and all towers would share one id.
        PKT_GetSeizerInfoResult result_ = cPacketManager.Instance.GetSeizerInfoResult();

        var enumerator = result_.TowerInfoList.Keys.GetEnumerator();
        while (enumerator.MoveNext())
        {
            int nKey_ = enumerator.Current;
            SeizerTower tower_ = result_.TowerInfoList[nKey_];

            // Skips towers not in state 110, towers without an upgrade date, and towers whose date
            // is already reached by their progress time.
            if (tower_.State != 110)
            {
                continue;
            }

            if (tower_.UpgradeDate <= 0)
            {
                continue;
            }

            if (tower_.UpgradeDate <= tower_.ProgressTimeMiliSec())
            {
                continue;
            }

            // The remaining time is the date minus progress, passed unchanged as the alarm delay.
            long lLeftTime_ = (long)(tower_.UpgradeDate - tower_.ProgressTimeMiliSec());

            AddAlaram((int)Type.SeizerTowerUpgrade, lLeftTime_,
                Table<InGameMessageTable, GameMessage>.GetProperty("LOCAL_PUSH_TOP_CONSTRUCTION_COMPLETE_TITLE").text,
                Table<InGameMessageTable, GameMessage>.GetProperty("LOCAL_PUSH_TOP_CONSTRUCTION_COMPLETE").text);

            break;
        }
    }

    private void RegisterSeizerMaxEnery()
    {
        PKT_GetUserInfoResult result_ = cPacketManager.Instance.GetUserInfoResult();

        int nMaxEnergy_ = NonePropertyTable<SeizerSettingTable>.Instacne.Party_EnergyMax;
        long nCoolTimeMS_ = NonePropertyTable<SeizerSettingTable>.Instacne.Party_EnergyTime;
        for (var i = 0; i < result_.Characters.Count; ++i)
        {
            CharacterDataInfo charInfo = result_.Characters[i];

            long energy = charInfo.SeizerEnergy;
            // remainTime_ is the time until the next charge; if it has passed, the charges gained
            // are counted and it is shifted back into (0, cool]. Example: cool 300 and remain -650
            // give 650/300+1 = 3 charges and 250 left.
            long remainTime_ = nCoolTimeMS_ - charInfo.SeizerEnergyChargeTime / SEC_IN_MS - (long)(Time.realtimeSinceStartup - charInfo.SeizerEnergyLeftTime);
            long recoverCount_ = 0;
            if (remainTime_ <= 0)
            {
                recoverCount_ = ((-remainTime_) / nCoolTimeMS_) + 1;
                remainTime_ = remainTime_ + (recoverCount_ * nCoolTimeMS_);
            }
            energy = energy + recoverCount_;

            if (energy >= nMaxEnergy_)
            {
                continue;
            }

            // Full after the current partial charge plus one cooldown per further missing charge:
            // max 10, energy 7, cool 300 and remain 250 give 2 × 300 + 250 = 850, which is
            // multiplied by SEC_IN_MS for the alarm.
            long lTotalRemainTime_ = ((nMaxEnergy_ - energy - 1) * nCoolTimeMS_) + remainTime_;


            // The id is offset by Index / 100 (Index 300 gives 153), so characters whose Index /
            // 100 differ get separate alarms.
            AddAlaram((int)Type.SeizerHeroEnergy + charInfo.Index / 100, lTotalRemainTime_ * SEC_IN_MS,
                Table<InGameMessageTable, GameMessage>.GetProperty("LOCAL_PUSH_HEORO_ENERGY_MAX_TITLE").text,
                Table<InGameMessageTable, GameMessage>.GetProperty("LOCAL_PUSH_HEORO_ENERGY_MAX").text);


        }
    }

    /// <summary>
    /// Applies the same charge math as hero energy once, to the account's activity value, with
    /// limits from the global variable table.
    /// </summary>
    private void RegisterQuestMaxEnery()
    {
        PKT_GetUserInfoResult result_ = cPacketManager.Instance.GetUserInfoResult();

        int nMaxEnergy_ = (int)GrobalVariableTable.GetGrobalVariable(GrobalVariableTable.ValueType.ACTIVITYCHARGEMAX);
        long nCoolTimeMS_ = (long)GrobalVariableTable.GetGrobalVariable(GrobalVariableTable.ValueType.ACTIVATE_CHARGE_TIME);

        long nEnergy_ = result_.UserInfo2Inven.Activity;
        long nRemainTime_ = nCoolTimeMS_ - result_.UserInfo2Inven.ActivityLeftTime - (long)(Time.realtimeSinceStartup - result_.UserInfo2Inven.ActivityLeftSceneTime);
        long nRecoveredCount_ = 0;

        if (nRemainTime_ <= 0)
        {
            nRecoveredCount_ = ((-nRemainTime_) / nCoolTimeMS_) + 1;

            nRemainTime_ = nRemainTime_ + (nRecoveredCount_ * nCoolTimeMS_);
        }

        nEnergy_ = nEnergy_ + nRecoveredCount_;

        // Already full, so no alarm is registered.
        if (nEnergy_ >= nMaxEnergy_)
        {
            return;
        }

        long lTotalRemainTime_ = ((nMaxEnergy_ - nEnergy_ - 1) * nCoolTimeMS_) + nRemainTime_;

        AddAlaram((int)GameLocalAlarmManager.Type.QUEST_ENERGY, lTotalRemainTime_ * SEC_IN_MS,
            Table<InGameMessageTable, GameMessage>.GetProperty("LOCAL_PUSH_QUEST_ENERGY_MAX_TITLE").text,
            Table<InGameMessageTable, GameMessage>.GetProperty("LOCAL_PUSH_QUEST_ENERGY_MAX").text);


    }

}
