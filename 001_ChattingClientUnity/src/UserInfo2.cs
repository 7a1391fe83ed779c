/*
 * Holds the client's copy of a user's state and two small calendar and clock value types.
 * UserInfo2Inven keeps currencies, counters and timers; UserInfo2Purchase keeps purchase history;
 * UserInfo2PetBook keeps a collection byte array; UserInfo2Seizer keeps mithril, trophies, grade
 * and protection timers. Each PROTOUnmarshall fills its object from a received proto message, and
 * most of them call Clear first. Several values live in PlatformHelper.Instance stores: their
 * getters read that store, and their setters write the store, a private mirror, and then call any
 * registered change callback. Timers pair a server-sent remaining time with the
 * Time.realtimeSinceStartup moment it arrived. cDate holds a Julian day number and cTime holds
 * milliseconds within a day.
 */
using System;
using UnityEngine;
using net.fenreto.dreamc.proto;

/**
* @brief UserInfo2Inven
* @remarks 인벤토리의 유저정보
*/

[AddComponentMenu("")]
public class UserInfo2Inven
{
	/// <summary>
	/// Ten slots filled by PROTOUnmarshall; Lottery_Grade returns this same array, so callers see
	/// later writes.
	/// </summary>
	private byte[] m_Lottery_Grade = new byte[10];

	public delegate void CheckMondeyCountDelegate(uint count);
	public delegate void CheckCountDelegate(ushort count);

	/// <summary>
	/// The Gold, Gem and Heart setters call the matching callback with the new value; Heart uses
	/// CheckHonorCountFunc.
	/// </summary>
	public CheckMondeyCountDelegate CheckGoldCountFunc;
	public CheckMondeyCountDelegate CheckGemCountFunc;
	public CheckMondeyCountDelegate CheckHonorCountFunc;
	public CheckCountDelegate CheckActivateCountFunc;
	public CheckCountDelegate CheckEnergyCountFunc;
	public CheckCountDelegate CheckReviveCountFunc;

	/// <summary>
	/// Private mirrors of values whose getters read the PlatformHelper stores instead; setters and
	/// PROTOUnmarshall write both.
	/// </summary>
	private uint m_Gold;
	private uint m_Gem;
	private int m_LuckPoint = 0;
	private uint m_Heart;

	// 보급상자 보유수량
	private nTypesID.s_ChestItem m_ChestItem;
	private nTypesID.s_ChestKey m_ChestKey;
	private int m_PetInvenSize;

	private ushort m_Activity;
	private ushort m_OldActivity;

	/// <summary>
	/// Each *LeftTime holds the remaining time the server sent, and the matching *LeftSceneTime
	/// holds the realtimeSinceStartup moment it arrived, so client time passed since then can be
	/// subtracted.
	/// </summary>
	private long m_ActivityLeftTime;
	private double m_ActivityLeftSceneTime;

	private int m_PvpEnergy;
	private int m_PetPvpEnergy;
	private long m_PvpEnergyLeftTime;
	private double m_PvpEnergyLeftSceneTime;
	private long m_PetPvpEnergyLeftTime;
	private double m_PetPvpEnergyLeftSceneTime;
	private ushort m_PvpContinueCount;

	private long m_CashGem = 0; //캐시 젬
	private int m_SlotmachineAdv;

	private long m_UnlimitedEnergyChargeTime;
	private int m_UnlimitedEnergy;
	private double m_UnlimitedEnergyLeftTime;

	/// <summary>
	/// Snapshot built and refreshed by SetOldInven; null until it first runs.
	/// </summary>
	private UserInfo2Inven m_oldInven;

	/**
	 * @brief 출석
	 */
	public void AddCheckActivateCount (CheckCountDelegate func)
	{
		// Removing before adding keeps one entry per handler, so registering the same method twice
		// still calls it once per change.
		if(CheckActivateCountFunc == null) {
			CheckActivateCountFunc = func;
		} else {
			CheckActivateCountFunc -= func;
			CheckActivateCountFunc += func;
		}
	}

	/**
	 * @brief 결계
	 */
	public void AddCheckEnergyCount (CheckCountDelegate func)
	{
		if(CheckEnergyCountFunc == null) {
			CheckEnergyCountFunc = func;
		} else {
			CheckEnergyCountFunc -= func;
			CheckEnergyCountFunc += func;
		}
	}

	/**
	 * @brief 부활석
	 */
	public void AddCheckReviveCount (CheckCountDelegate func)
	{
		if(CheckReviveCountFunc == null) {
			CheckReviveCountFunc = func;
		} else {
			CheckReviveCountFunc -= func;
			CheckReviveCountFunc += func;
		}
	}

	/**
	 * @brief 서버와 언마샬
	 */
	public void PROTOUnmarshall (/* UserInfoInven */ net.fenreto.dreamc.proto.UserInfoInven protoinfo)
	{
		if (protoinfo == null) {
			return;
		}

		// Besides what this message carries, Clear also zeroes the HP and MP potion, Energy and
		// revival stores, so they stay 0 until something else sets them.
		Clear();                    // 클리어 부터 때려야 프리젠의 값에 덮어씌어지고 보정정보도 초기화된다.

		// Fields and stores are written directly, not through the setters, so no change callbacks
		// fire while unmarshalling.
		m_Gem = (uint)protoinfo.gem;
		PlatformHelper.Instance.secGem.SetValue((int)m_Gem);
		m_Gold = (uint)protoinfo.gold;
		PlatformHelper.Instance.secGold.SetValue((int)m_Gold);
		m_CashGem = (uint)protoinfo.cashGem;

		m_Heart = (uint)protoinfo.heart;
		PlatformHelper.Instance.secCardMoney.SetValue((int)m_Heart);

		m_PetInvenSize = protoinfo.petInvenSize;
		ItemInvenSize = protoinfo.itemInvenSize;

		m_Activity = (ushort)protoinfo.activity;
		PlatformHelper.Instance.secActivity.SetValue(m_Activity);
		m_ActivityLeftTime = protoinfo.activityLeftTime;

		m_PvpEnergy = protoinfo.pvpEnergy;
		PlatformHelper.Instance.secPvpEnergy.SetValue(m_PvpEnergy);
		m_PvpEnergyLeftTime = protoinfo.pvpEnergyLeftTime;

		m_PetPvpEnergy = protoinfo.petPvpEnergy;
		PlatformHelper.Instance.secPetPvpEnergy.SetValue(m_PetPvpEnergy);
		m_PetPvpEnergyLeftTime = protoinfo.petPvpEnergyLeftTime;

		m_UnlimitedEnergy = protoinfo.unlimitedEnergy;
		PlatformHelper.Instance.secUnlimitedEnergy.SetValue(m_UnlimitedEnergy);
		m_UnlimitedEnergyChargeTime = protoinfo.unlimitedEnergyLeftTime;

		m_LuckPoint = protoinfo.luckPoint;
		PlatformHelper.Instance.secLuckPoint.SetValue(m_LuckPoint);

		// All four timers get the same receipt moment; the server's unlimited-energy value goes to
		// m_UnlimitedEnergyChargeTime while the stamp goes to m_UnlimitedEnergyLeftTime.
		m_ActivityLeftSceneTime = Time.realtimeSinceStartup;
		m_PvpEnergyLeftSceneTime = Time.realtimeSinceStartup;
		m_PetPvpEnergyLeftSceneTime = Time.realtimeSinceStartup;
		m_UnlimitedEnergyLeftTime = Time.realtimeSinceStartup;

		// Copies as many entries as the message holds; slots past its length keep earlier values,
		// since Clear does not touch this array.
		for (int i = 0; i < protoinfo.lotteryGrade.Length; i++) {
			m_Lottery_Grade[i] = protoinfo.lotteryGrade[i];
		}
	}

	/**
	 * @brief 클리어
	 */
	public void Clear()
	{
		// Left untouched: m_ActivityLeftTime, m_OldActivity, both PVP energy values, the PVP
		// energy times, the unlimited-energy fields, lottery grades, the snapshot and the
		// callbacks.
		m_Gold = 0;
		PlatformHelper.Instance.secGold.SetValue(0);
		m_Gem = 0;
		PlatformHelper.Instance.secGem.SetValue(0);
		m_Heart = 0;
		PlatformHelper.Instance.secCardMoney.SetValue(0);
		PlatformHelper.Instance.secHPpotion.SetValue(0);
		PlatformHelper.Instance.secMPpotion.SetValue(0);
		m_ChestItem.Total = 0;
		m_ChestKey.Total = 0;
		m_PetInvenSize = 0;
		ItemInvenSize = 0;
		m_Activity = 0;
		PlatformHelper.Instance.secActivity.SetValue(0);
		PlatformHelper.Instance.secEnergy.SetValue(0);
		m_ActivityLeftSceneTime = 0;
		m_PetPvpEnergyLeftSceneTime = 0;
		m_PetPvpEnergyLeftTime = 0;
		PlatformHelper.Instance.secRevival.SetValue(0);
		m_PvpContinueCount = 0;
		m_CashGem = 0;
		m_SlotmachineAdv = 0;
		m_LuckPoint = 0;
		PlatformHelper.Instance.secLuckPoint.SetValue(0);
	}

	/**
	 * @brief 골드
	 */
	public uint Gold
	{
		get
		{
			// Reads the PlatformHelper store, not m_Gold, and casts the stored int back to uint.
			return (uint)PlatformHelper.Instance.secGold.GetValue();
		}
		set
		{
			// Store, then mirror, then callback, so a callback that reads Gold already sees the
			// new value.
			PlatformHelper.Instance.secGold.SetValue((int)value);
			m_Gold = value;

			if (CheckGoldCountFunc != null) {
				CheckGoldCountFunc(value);
			}
		}

	}

	/**
	 * @brief 젬
	 */
	public uint Gem
	{
		get
		{
			return (uint)PlatformHelper.Instance.secGem.GetValue();
		}
		set
		{
			PlatformHelper.Instance.secGem.SetValue((int)value);
			m_Gem = value;

			if (CheckGemCountFunc != null) {
				CheckGemCountFunc(value);
			}
		}
	}

	/**
	 * @brief 미라클 큐브
	 */
	public int LuckPoint
	{
		get
		{
			return PlatformHelper.Instance.secLuckPoint.GetValue();
		}
		set
		{
			// Unlike Gold and Gem, no callback is raised here.
			PlatformHelper.Instance.secLuckPoint.SetValue(value);
			m_LuckPoint = value;


		}
	}

	/**
	 * @brief 카드머니
	 */
	public uint Heart
	{
		get
		{
			return (uint)PlatformHelper.Instance.secCardMoney.GetValue();
		}
		set
		{
			PlatformHelper.Instance.secCardMoney.SetValue((int)value);
			m_Heart = value;

			if (CheckHonorCountFunc != null) {
				CheckHonorCountFunc(value);
			}
		}
	}

	/**
	 * @brief PetFood
	 */
	public ushort PetFoodCount
	{
		set { }
		get { return 0; }
	}

	/**
	 * @brief 보급 상자 아이템
	 */
	public nTypesID.s_ChestItem ChestItem
	{
		get {
			return m_ChestItem;
		}
		set {
			m_ChestItem = value;
		}
	}

	public nTypesID.s_ChestKey ChestKey
	{
		get {
			return m_ChestKey;
		}
		set {
			m_ChestKey = value;
		}
	}

	/**
	 * @brief 애완동물 인벤토리 수
	 */
	public int PetInvenSize
	{
		get {
			return m_PetInvenSize;
		}
		set {
			m_PetInvenSize = value;
		}
	}

	public int ItemInvenSize{ get; set;}

	/**
	 * @brief 활동력 보유치
	 */
	public ushort Activity
	{
		get {
			return (ushort)PlatformHelper.Instance.secActivity.GetValue();
		}
		set {
			PlatformHelper.Instance.secActivity.SetValue(value);
			// m_OldActivity takes the previous m_Activity only when the incoming value differs
			// from m_OldActivity: with old 5, current 8, setting 10 makes OldActivity 8; setting 5
			// leaves it at 5.
			if(value != m_OldActivity)
			{
				m_OldActivity = m_Activity;
			}

			m_Activity = value;

			if (CheckActivateCountFunc != null) {
				CheckActivateCountFunc(value);
			}
		}
	}

	public ushort OldActivity {
		get {
			return m_OldActivity;
		}
	}

	/**
		 * @brief 활동력 보유 잔여시간
		 */

	public long ActivityLeftTime
	{
		get {
			return m_ActivityLeftTime;
		}
		set {
			m_ActivityLeftTime = value;
		}
	}

	/**
	 * @brief 활동력 회복시간의 서버 기준 갱신 시간
	 */
	public double ActivityLeftSceneTime
	{
		get {
			return m_ActivityLeftSceneTime;
		}
		set {
			m_ActivityLeftSceneTime = value;
		}
	}

	/**
	 * @brief 펫 PVP잠금해제 포인트(펫결계)
	 */
	public int PetPvpEnergy
	{
		get {
			// The stored int is cast to ushort before returning, so values outside 0..65535 come
			// back wrapped; the setter writes only the store, not m_PetPvpEnergy.
			return (ushort)PlatformHelper.Instance.secPetPvpEnergy.GetValue();
		}
		set {
			PlatformHelper.Instance.secPetPvpEnergy.SetValue(value);
		}
	}

	/**
	 * @brief PVP 잠금 해제 포인트(결계)의 초단위 잔여시간
	 */
	public long PvpEnergyLeftTime
	{
		get {
			return m_PvpEnergyLeftTime;
		}
		set {
			m_PvpEnergyLeftTime = value;
		}
	}

	/**
	 * @brief PVP 잠금 해제 포인트(결계)의 서버 갱신 시간
	 */
	public double PvpEnergyLeftSceneTime
	{
		get {
			return m_PvpEnergyLeftSceneTime;
		}
		set {
			m_PvpEnergyLeftSceneTime = value;
		}
	}

	/**
	 * @brief 펫 PVP 잠금 해제 포인트(펫결계)의 초단위 잔여시간
	 */
	public long PetPvpEnergyLeftTime
	{
		get {
			return m_PetPvpEnergyLeftTime;
		}
		set {
			m_PetPvpEnergyLeftTime = value;
		}
	}

	/**
	 * @brief 펫 PVP 잠금 해제 포인트(펫결계)의 서버 갱신 시간
	 */
	public double PetPvpEnergyLeftSceneTime
	{
		get {
			return m_PetPvpEnergyLeftSceneTime;
		}
		set {
			m_PetPvpEnergyLeftSceneTime = value;
		}
	}

	/**
	 * @brief 기력 보유치
	 */
	public ushort Energy
	{
		get {
			// Energy has no private mirror and lives only in secEnergy.
			return (ushort)PlatformHelper.Instance.secEnergy.GetValue();
		}
		set {
			PlatformHelper.Instance.secEnergy.SetValue(value);

			if (CheckEnergyCountFunc != null) {
				CheckEnergyCountFunc(value);
			}
		}
	}

	/**
	 * @brief 중단점 도전 횟수
	 */
	public ushort PvpContinueCount
	{
		get {
			return m_PvpContinueCount;
		}
		set {
			m_PvpContinueCount = value;
		}
	}

	/**
	 * @brief 캐시 젬
	 */
	public Int64 CashGem
	{
		get {
			return m_CashGem;
		}
		set {
			m_CashGem = value;
		}
	}

	/**
	 * @brief 슬롯머신 광고
	 */
	public Int32 SlotmachineAdv
	{
		get {
			return m_SlotmachineAdv;
		}
		set {
			m_SlotmachineAdv = value;
		}
	}


	/**
	 * @brief 무제한결계 차감시간
	 */
	public Int64 UnlimitedEnergyChargeTime
	{
		get {
			return m_UnlimitedEnergyChargeTime;
		}
		set {
			m_UnlimitedEnergyChargeTime = value;
		}
	}

	/**
	 * @brief 무제한결계 시간
	 */
	public Int32 UnlimitedEnergy
	{
		get {
			return m_UnlimitedEnergy;
		}
		set {
			m_UnlimitedEnergy = value;
		}
	}

	/**
	 * @brief 무제한결계 클라이언트 기준 잔여시간
	 */
	public double UnlimitedEnergyLeftTime
	{
		get {
			return m_UnlimitedEnergyLeftTime;
		}
		set {
			m_UnlimitedEnergyLeftTime = value;
		}
	}

	public UserInfo2Inven OldInven {
		get {
			return m_oldInven;
		}
	}

	public byte[] Lottery_Grade
	{
		get {
			return m_Lottery_Grade;
		}
	}

	public void SetOldInven (UserInfo2Inven inven)
	{
		// Created once and reused, so OldInven returns the same instance on every later call.
		if(m_oldInven == null)
		{
			m_oldInven = new UserInfo2Inven();
		}

		// Values go through the snapshot's setters, which call callbacks only if handlers were
		// added to OldInven; m_PetPvpEnergy and m_PvpEnergy are written straight to fields.
		m_oldInven.Gem = inven.Gem;
		m_oldInven.Gold = inven.Gold;
		m_oldInven.m_PetPvpEnergy = inven.m_PetPvpEnergy;
		m_oldInven.m_PvpEnergy = inven.m_PvpEnergy;
		m_oldInven.UnlimitedEnergy = inven.m_UnlimitedEnergy;

		m_oldInven.ChestItem = inven.ChestItem;
		m_oldInven.ChestKey = inven.ChestKey;
		m_oldInven.Energy = inven.Energy;
		m_oldInven.Activity = inven.Activity;
		m_oldInven.ActivityLeftTime = inven.ActivityLeftTime;
		m_oldInven.PvpEnergyLeftTime = inven.PvpEnergyLeftTime;
		m_oldInven.PetPvpEnergyLeftTime = inven.PetPvpEnergyLeftTime;
		m_oldInven.Heart = inven.Heart;
		m_oldInven.PetInvenSize = inven.PetInvenSize;
		m_oldInven.ItemInvenSize = inven.ItemInvenSize;
		m_oldInven.PvpContinueCount = inven.PvpContinueCount;
		// Scene times are stamped with the current moment rather than copied, so the snapshot's
		// timers count from when it was taken.
		m_oldInven.ActivityLeftSceneTime = Time.realtimeSinceStartup;
		m_oldInven.PvpEnergyLeftSceneTime = Time.realtimeSinceStartup;
		m_oldInven.PetPvpEnergyLeftSceneTime = Time.realtimeSinceStartup;
	}
}

/**
* @brief UserInfo2Purchase
* @remarks 구매이력 정보
*/
[AddComponentMenu("")]
public class UserInfo2Purchase
{
	public int flatRateCount{ get; set;}
	public int flatRateIndex{ get; set;}
	public long flatRateLeftSec{ get; set;}
	public long flatRateRewardLeftSec{ get; set;}
	public int lastPakageId{ get; set;}
	public long lastPakageUpdateTime{ get; set;}
	public long lastPurchaseTime{ get; set;}
	public int monthPurchaseAmount{ get; set;}
	/// <summary>
	/// -1 means never assigned; the setter uses it to spot the first value received.
	/// </summary>
	private int m_totalPurchaseAmount = -1;
	public int totalPurchaseAmount {
		get {
			return m_totalPurchaseAmount;
		}
		set {
			// Only the first assignment can raise the flag, and only if it is 0: -1 then 0 sets
			// it; -1 then 5 does not, and a later 0 no longer can. Nothing here clears it except
			// the IsFirstPurchase setter.
			if(m_totalPurchaseAmount == -1 && value == 0)
				m_IsFirstPurchase = true;
			m_totalPurchaseAmount = value;
		}
	}
	bool m_IsFirstPurchase = false;
	public bool IsFirstPurchase {
		get {
			return m_IsFirstPurchase;
		}
		set {
			m_IsFirstPurchase = value;
		}
	}

	/**
	 * @brief 서버와 언마샬
	 */
	public void HTTPUnmarshall (JSONObject jObject)
	{

	}

	public void PROTOUnmarshall (/* UserInfoPurchase */ net.fenreto.dreamc.proto.UserInfoPurchase protoinfo)
	{
		if (protoinfo == null) {
			return;
		}
		
		flatRateCount = protoinfo.flatRateCount;
		flatRateIndex = protoinfo.flatRateIndex;
		flatRateLeftSec = protoinfo.flatRateLeftSec;
		flatRateRewardLeftSec = protoinfo.flatRateRewardLeftSec;
		lastPakageId = protoinfo.lastPakageId;
		lastPakageUpdateTime = protoinfo.lastPakageUpdateTime;
		lastPurchaseTime = protoinfo.lastPurchaseTime;
		monthPurchaseAmount = protoinfo.monthPurchaseAmount;
		// Goes through the property setter, so the first unmarshal with a total of 0 marks
		// IsFirstPurchase.
		totalPurchaseAmount = protoinfo.totalPurchaseAmount;
	}
}

/**
* @brief UserInfoPetBook
* @remarks 펫도감 정보
*/
[AddComponentMenu("")]
public class UserInfo2PetBook
{
	private long m_UserUID;
	private byte[] m_CollectInfo;

	/// <summary>
	/// Requires a non-null message, which is dereferenced directly; the array is kept as given, and
	/// after Clear, CollectInfo returns null.
	/// </summary>
	public void PROTOUnmarshall (/* UserInfoPetBook */ net.fenreto.dreamc.proto.UserInfoPetBook protoinfo)
	{
		m_UserUID = protoinfo.userUid;
		m_CollectInfo = protoinfo.collectInfo;
	}

	public void Clear ()
	{
		m_UserUID = 0;
		m_CollectInfo = null;
	}

	public long UserUID
	{
		get {
			return m_UserUID;
		}
		set {
			m_UserUID = value;
		}
	}

	public byte[] CollectInfo
	{
		get {
			return m_CollectInfo;
		}
		set {
			m_CollectInfo = value;
		}
	}
}

/**
* @brief UserInfo2Seizer
* @remarks 추출전 유저정보
*/
[AddComponentMenu("")]
public class UserInfo2Seizer
{
	public const ushort REVIVAL_MAX = 6;

	public delegate void CheckMondeyCountDelegate(uint count);
	public delegate void CheckCountDelegate (ushort count);

	public CheckMondeyCountDelegate CheckMithRilCountFunc;
	public CheckCountDelegate CheckActivateCountFunc;
	public CheckCountDelegate CheckEnergyCountFunc;
	public CheckCountDelegate CheckReviveCountFunc;

	/// <summary>
	/// Snapshot filled by SetOldUserInfoSeizer; null until then.
	/// </summary>
	UserInfo2Seizer m_oldInfo2Seizer;

	/// <summary>
	/// Last value set through MithRil and the baseline for OldMithRil; the getter reads secMithRil
	/// instead.
	/// </summary>
	private uint m_MithRil;	
	private uint m_OldMithRil;

	private int m_SeizerRank;
	private int m_trophyProduct;
	private int m_OldTrophyProduct;
	private int m_trophyBattle;
	private int m_OldtrophyBattle;
	private int m_markGrade;
	public bool IsUpdateOldMarkGrade = false;
	private int m_OldmarkGrade;
	private int m_UpgradeTowerId;
	private long m_UpgradeTowerTime;
	private float m_seizerProgressTime = 0.0f;
	private long m_seizerProtectLeftTime;
	private long m_seizerBattleProtectTime;

	/// <summary>
	/// These three add without removing first, unlike AddCheckMithrilCount, so a handler registered
	/// twice runs twice per change.
	/// </summary>
	public void AddCheckActivateCount (CheckCountDelegate func)
	{
		if(CheckActivateCountFunc == null) {
			CheckActivateCountFunc = func;
		} else {
			CheckActivateCountFunc += func;
		}
	}

	/**
	 * @brief 기력
	 */
	public void AddCheckEnergyCount (CheckCountDelegate func)
	{
		if(CheckEnergyCountFunc == null) {
			CheckEnergyCountFunc = func;
		} else {
			CheckEnergyCountFunc += func;
		}
	}

	/**
	 * @brief 부활석
	 */
	public void AddCheckReviveCount (CheckCountDelegate func)
	{
		if(CheckReviveCountFunc == null) {
			CheckReviveCountFunc = func;
		} else {
			CheckReviveCountFunc += func;
		}
	}

	/**
	 * @brief 미스릴
	 */
	public void AddCheckMithrilCount (CheckMondeyCountDelegate func)
	{
		if(CheckMithRilCountFunc == null) {
			CheckMithRilCountFunc = func;
		} else {
			CheckMithRilCountFunc -= func;
			CheckMithRilCountFunc += func;
		}
	}

	/**
	 * @brief 서버와 언마샬
	 */
	public void HTTPUnmarshall (JSONObject jObject)
	{
		// Only restamps the base time for the protection timers; nothing is read from the JSON.
		m_seizerProgressTime = Time.realtimeSinceStartup;
	}

	/**
	 * @brief 서버와 언마샬
	 */
	public void PROTOUnmarshall (/* UserInfoSeizer */ net.fenreto.dreamc.proto.UserInfoSeizer protoinfo)
	{
		if (protoinfo == null) {
			return;
		}

		// Clear does not reset m_MithRil, so the MithRil assignment below still compares against
		// the earlier value when setting OldMithRil.
		Clear();    

		MithRil = (uint)protoinfo.mithril;
		PlatformHelper.Instance.secMithRil.SetValue((int)m_MithRil);
		// Set before the trophy fields, so GetAddGrade runs with the trophy totals Clear left at 0
		// and the current SeizerRank.
		MarkGrade = protoinfo.markGrade;
		m_seizerBattleProtectTime = protoinfo.battleProtectTime;
		m_trophyProduct = protoinfo.trophyProduct;
		m_trophyBattle = protoinfo.trophyBattle;
		m_seizerProtectLeftTime = protoinfo.protectLeftTime;
		// Both protection times now count from this moment.
		m_seizerProgressTime = Time.realtimeSinceStartup;
	}

	public void SetOldUserInfoSeizer (UserInfo2Seizer info)
	{
		if(m_oldInfo2Seizer == null) {
			m_oldInfo2Seizer = new UserInfo2Seizer();
		}

		// The snapshot's SeizerRank is never set and stays 0, so GetAddGrade returns the copied
		// grade unchanged.
		m_oldInfo2Seizer.MithRil = info.MithRil;
		m_oldInfo2Seizer.MarkGrade = info.MarkGrade;
		m_oldInfo2Seizer.m_trophyProduct = info.TrophyProduct;
		m_oldInfo2Seizer.m_trophyBattle = info.TrophyBattle;
	}

	/**
	 * @brief 클리어
	 */
	public void Clear ()
	{
		// Only the store is zeroed; m_MithRil, OldMithRil, rank, timers and the old-value fields
		// keep their contents.
		PlatformHelper.Instance.secMithRil.SetValue(0);
		
		m_trophyProduct = 0;
		m_trophyBattle = 0;

		m_markGrade = 0;
	}

	public UserInfo2Seizer oldInfo2Seizer {
		get {
			return m_oldInfo2Seizer;
		}
	}

	/**
	 * @brief 미스릴
	 */
	public uint MithRil
	{
		get {
			return (uint)PlatformHelper.Instance.secMithRil.GetValue();
		}
		set {
			PlatformHelper.Instance.secMithRil.SetValue((int)value);

			// The old value moves only on a real change: going from 100 to 150 gives OldMithRil
			// 100, and setting 150 again keeps 100.
			if(value != m_MithRil)
			{
				m_OldMithRil = m_MithRil;
			}
			
			m_MithRil = value;

			if(CheckMithRilCountFunc != null) {
				CheckMithRilCountFunc(value);
			}
		}
	}

	/**
	 * @brief 자원의 변화값
	 */
	public uint OldMithRil
	{
		get {
			return m_OldMithRil;
		}
		set {
			m_OldMithRil = value;
		}
	}

	/**
	 * @brief 시저 순위
	 */
	public int SeizerRank
	{
		get
		{
			return m_SeizerRank;
		}
		set
		{
			m_SeizerRank = value;
			// Reassigning the grade to itself reruns GetAddGrade, so a rank change can promote at
			// once.
			MarkGrade = MarkGrade;
		}
	}

	public int TrophyProduct
	{
		get {
			return m_trophyProduct;
		}
		set {
			// Every assignment moves the previous value into OldTrophyProduct, even an equal one;
			// setting 40 twice leaves Old at 40.
			OldTrophyProduct = m_trophyProduct;
			m_trophyProduct = value;
		}
	}

	/**
	 * @brief 트로피의 변화 수치
	 */
	public int OldTrophyProduct
	{
		get {
			return m_OldTrophyProduct;
		}
		set {
			m_OldTrophyProduct = value;
		}
	}

	public int TrophyBattle
	{
		get {
			return m_trophyBattle;
		}
		set {
			// Here the old value moves only when it differs from the current one: with Old 10 and
			// current 10, setting 30 keeps Old at 10; setting 50 next makes it 30.
			if(OldTrophyBattle != m_trophyBattle)
			{
				OldTrophyBattle = m_trophyBattle;
			}
			
			m_trophyBattle = value;
		}
	}

	/**
	 * @brief 트로피의 변화 수치
	 */
	public int OldTrophyBattle
	{
		get {
			return m_OldtrophyBattle;
		}
		set {
			m_OldtrophyBattle = value;
		}
	}

	/**
	 * @brief 총 트로피 갯수
	 */
	public int TotalTrophyPoint
	{
		get { 
			int tmptrophypoint = TrophyProduct + TrophyBattle;
			// A negative sum, such as -5 and 2, returns 0.
			if(tmptrophypoint < 0)
			{
				return 0;
			}
			return tmptrophypoint; }
		}

	/**
	 * @brief 레벨 단계
	 */
	public int MarkGrade
	{
		get {
			return m_markGrade;
		}
		set {
			// Stores the promoted grade, not the raw value; OldMarkGrade changes only when the
			// result differs from the stored grade.
			int nAddMarkGrade = GetAddGrade(value);
			if(nAddMarkGrade != m_markGrade)
			{
				OldMarkGrade = m_markGrade;
			}
			m_markGrade = nAddMarkGrade;
		}
	}

	/// <summary>
	/// Climbs the medal table one grade at a time. It stops at a missing entry for this or the next
	/// grade, at a next grade whose UpGradeRankCheck is 0, or at a failed requirement. A step needs
	/// TotalTrophyPoint at least UpGradeTrophy, SeizerRank above 0, and rank 1 or UpGradeRank at or
	/// above the rank. For example, at grade 3 where grade 4 needs 100 trophies and rank 50, 120
	/// trophies and rank 20 move to 4, then the recursion tests 5.
	/// </summary>
	private int GetAddGrade(int nCurGrade){
		int nAddGrade = nCurGrade;
		if(!SeizerMedalTable.MedalList.ContainsKey(nCurGrade))
			return nAddGrade;

		SeizerMedalProperty itemprop = SeizerMedalTable.MedalList[nCurGrade];
		if(!SeizerMedalTable.MedalList.ContainsKey(nCurGrade + 1))
			return nAddGrade;

		SeizerMedalProperty upgradeitemprop = SeizerMedalTable.MedalList[nCurGrade + 1];
		if(upgradeitemprop.UpGradeRankCheck == 0)
			return nAddGrade;

		if(upgradeitemprop.UpGradeTrophy <= TotalTrophyPoint && SeizerRank > 0)
		{
			if(SeizerRank == 1 || upgradeitemprop.UpGradeRank >= SeizerRank)
			{
				nCurGrade++;
				nAddGrade = GetAddGrade(nCurGrade);
				if(nAddGrade != nCurGrade)
				{
					nCurGrade = nAddGrade;
				}
			}
		}
		
		return nAddGrade;
	}

	/**
	 * @brief 변화 전 레벨
	 */
	public int OldMarkGrade
	{
		get {
			return m_OldmarkGrade;
		}
		set {
			m_OldmarkGrade = value;
		}
	}

	/**
	 * @brief 마지막 성장탑
	 */
	public int UpgradeTowerId
	{
		get {
			return m_UpgradeTowerId;
		}
		set {
			m_UpgradeTowerId = value;
		}
	}

	/**
	 * @brief 마지막 성장탑 시간
	 */
	public long UpgradeTowerTime
	{
		get {
			return m_UpgradeTowerTime;
		}
		set {
			m_UpgradeTowerTime = value;
		}
	}

	public long SeizerProtectLeftTime
	{
		get {
			return m_seizerProtectLeftTime;
		}
		set {
			m_seizerProtectLeftTime = value;
		}
	}

	public bool IsSeizerProtect ()
	{
		if (m_seizerProtectLeftTime <= 0) {
			return false;
		}

		// Remaining server seconds against client seconds elapsed: 300 left, stamped at 100 s, at
		// 250 s is 150 elapsed and still protected; past 400 s it ends.
		if (m_seizerProtectLeftTime < Time.realtimeSinceStartup - m_seizerProgressTime) {
			return false;
		}

		return true;
	}

	public long GetSeizerProtectLeftTime ()
	{
		// 300 - (long)(250 - 100) = 150; fractions are truncated, and the result goes negative
		// after expiry.
		return m_seizerProtectLeftTime - (long)(Time.realtimeSinceStartup - m_seizerProgressTime);
	}

	public long seizerBattleProtectTime
	{
		get {
			return m_seizerBattleProtectTime;
		}
		set {
			m_seizerBattleProtectTime = value;
			// m_seizerProgressTime is shared, so this also moves the base for the
			// SeizerProtectLeftTime checks.
			m_seizerProgressTime = Time.realtimeSinceStartup;
		}
	}

	public bool IsSeizerBattleProtect ()
	{
		if (m_seizerBattleProtectTime <= 0) {
			return false;
		}

		if (m_seizerBattleProtectTime < Time.realtimeSinceStartup - m_seizerProgressTime) {
			return false;
		}

		return true;
	}

	public long SeizerBattleProtectLeftTime ()
	{
		return m_seizerBattleProtectTime - (long)(Time.realtimeSinceStartup - m_seizerProgressTime);
	}

	public void IncreaseSeizerBattleProtectLeftTime ()
	{
		// Stores elapsed plus 60, so the remaining time right after is about 60: 30 elapsed stores
		// 90, and 90 - 30 = 60, minus any truncated fraction.
		m_seizerBattleProtectTime = (long)(Time.realtimeSinceStartup - m_seizerProgressTime + 60.0f);
	}
}

/**
* @brief 날짜
*/
[AddComponentMenu("")]
public class cDate
{
	/// <summary>
	/// Julian day number; 0 means unset, which IsNull tests.
	/// </summary>
	private uint m_DV;

	/**
	 * @brief 기본생성자
	 */
	public cDate ()
	{
		m_DV = 0; 
	}

	/**
	 * @brief 복사생성자
	 */
	public cDate (cDate other)
	{
		m_DV = other.m_DV;	
	}

	/**
	 * @brief 지정생성
	 */
	public cDate (uint y, uint m, uint d)
	{
		SetDate(y, m, d);
	}

	/**
	 * @brief 널 체크
	 */

	public bool IsNull ()
	{
		return m_DV == 0;
	}

	public int Year ()
	{
		uint y = 0, m = 0, d = 0;
		
		// Each accessor converts the whole number again, so reading year, month and day converts
		// three times.
		JulToGreg(m_DV, ref y, ref m, ref d);
		
		return (int)y;
	}

	public int Month ()
	{
		uint y = 0, m = 0, d = 0;
		
		JulToGreg(m_DV, ref y, ref m, ref d);
		
		return (int)m;
	}

	public int Day ()
	{
		uint y = 0, m = 0, d = 0;
		
		JulToGreg(m_DV, ref y, ref m, ref d);
		
		return (int)d;
	}

	public bool SetDate (uint y, uint m, uint d)
	{
		m_DV = GregToJul(y, m, d);
		
		return true;
	}

	public string DateString ()
	{
		uint y = 0, m = 0, d = 0;
		JulToGreg(m_DV, ref y, ref m, ref d);
		// Produces "y : m : d" without zero padding.
		string buf = string.Format("{0} : {1} : {2}", y, m, d);
		
		return buf;
	}

	public uint GetDV ()
	{
		return m_DV;
	}

	public void SetDV (uint value)
	{
		m_DV = value;
	}

	public static uint GregToJul (uint y, uint m, uint d)
	{
		// Years up to 99 are read as 1900 plus the value.
		if (y <= 99)
			y += 1900;
		// Shifts the year to start in March (March 0, February 11 of the prior year), so the leap
		// day falls last.
		if (m > 2)
			m = m - 3;
		else {
			m += 9;
			--y;
		}
		
		// c is the century and i the year within it. 146097 and 1461 are the days in 400 and 4
		// Gregorian years, and (153*m+2)/5 counts days before month m: April gives m 1 and
		// (153+2)/5 = 31.
		uint c = y;
		c /= 100;
		uint i = y - 100 * c;
		
		return 1721119 + d + 146097 * c / 4 + 1461 * i / 4 + (153 * m + 2) / 5;
	}

	/**
	 * @brief 줄리언 날짜에서 Greg 날짜로 변환
	 */
	public static void JulToGreg (uint jd, ref uint y, ref uint m, ref uint d)
	{
		uint x;
		
		// Reverses GregToJul: removes the same offset, splits off 400-year periods working in
		// quarter days, then 4-year periods, then the March-based month and day.
		uint t = jd - 1721119;	
		y = ((t << 2) - 1) / 146097;
		t = (t << 2) - 146097 * y - 1;
		
		x = t >> 2;
		t = ((x << 2) + 3) / 1461;
		y = 100 * y + t;
		
		x = (x << 2) + 3 - 1461 * t;
		x = (x + 4) >> 2;
		m = (5 * x - 3) / 153;
		
		x = 5 * x - 3 - 153 * m;
		d = (x + 5) / 5;
		
		// 0..9 become months 3..12; 10 and 11 become 1 and 2 of the next year.
		if (m < 10)
			m = m + 3;
		else {
			m = m - 9;
			y = y + 1;
		}
	}
}

public class cTime
{
	private const int FIRST_YEAR = 1752;

	public const uint SECS_PER_DAY = 60 * 60 * 24;
	public const uint MSECS_PER_DAY = 60 * 60 * 24 * 1000;

	public const uint SECS_PER_HOUR = 60 * 60;
	public const uint MSECS_PER_HOUR = 60 * 60 * 1000;

	public const uint SECS_PER_MIN = 60;
	public const uint MSECS_PER_MIN = 60 * 1000;

	/// <summary>
	/// Milliseconds since the start of the day; midnight also stores 0, the value IsNull tests.
	/// </summary>
	private uint m_TV;

	/**
	 * @brief 기본생성자
	 */
	public cTime ()
	{
		m_TV = 0;
	}

	/**
	 * @brief 복사생성자
	 */
	public cTime (cTime other)
	{
		m_TV = other.GetTV();
	}

	public cTime (uint h, uint m, uint s, uint ms)
	{
		SetTime(h, m, s, ms);
	}

	public bool IsNull ()
	{
		return m_TV == 0;
	}

	public uint Hour ()
	{ 
		// For 1:02:03.004, TV is 3723004, so Hour is 1, Minute is 123004 / 60000 = 2, Second is
		// 3723 % 60 = 3 and MilliSecond is 4.
		return m_TV / MSECS_PER_HOUR; 
	}    

	public uint Minute ()
	{ 
		return (m_TV % MSECS_PER_HOUR) / MSECS_PER_MIN; 
	}   

	public uint Second ()
	{ 
		return ((m_TV / 1000) % SECS_PER_MIN); 
	} 

	public uint MilliSecond ()
	{ 
		return m_TV % 1000; 
	}	

	public bool SetTime (uint h, uint m, uint s, uint ms)
	{
		// Nothing is range-checked: hours above 23 are kept, and uint arithmetic wraps past
		// 4294967295 ms, about 1193 hours.
		m_TV = ((h * SECS_PER_HOUR + m * SECS_PER_MIN + s) * 1000 + ms);
		
		return true;
	}

	public string TimeString ()
	{
		// Milliseconds are left out.
		string buf = string.Format("{0} : {1} : {2}", Hour(), Minute(), Second());
		
		return buf;
	}

	public uint GetTV ()
	{
		return m_TV;
	}

	public void SetTV (uint value)
	{
		m_TV = value;
	}
}
