/*
 * Holds one buddy's data on the client. Fields the server sends live in an embedded protobuf
 * message that PROTOUnmarshall fills. Friend type, friendship, option flags, snapshot, the
 * both-buddy flag, energy-mail enable flag, mercenary cooldown and rank index are plain fields
 * that only callers set. Most properties read or write straight through to the embedded message.
 * Writes to those properties therefore land in the same object that the next PROTOUnmarshall
 * fills.
 */
using UnityEngine;

using net.fenreto.dreamc.proto;


[AddComponentMenu("")]
public class BuddyInfo
{
	public enum e_EtcOption		//설정 플래그
	{
		/// <summary>
		/// Single-bit value. EtcOption is a uint, so a flag is tested with a bitwise AND; for
		/// example, 0x3 &amp; 0x1 is nonzero.
		/// </summary>
		OPTION_DISABLE_ENERGY_MAIL = 0x00000001,
	};
	private e_FriendType		m_friendType;
	private uint				m_Friendship;
	private uint                m_EtcOption;	
	private bool				m_bBothBuddy;
	
	//
	private bool				m_bEnableSendEnergyMail;
	/// <summary>
	/// This public field is also exposed by the SendEnergyMailSceneTime property, and both refer to
	/// the same storage.
	/// </summary>
	public double m_SendEnergyMailSceneTime;
	
	private int m_LeftMercenarySec;
	private double  m_startLeftTime;
	
	//
	private long				m_UseLeftTime;
	private double				m_UseLeftSceneTime;
	
	/// <summary>
	/// Created when the object is built, so the pass-through properties have an object to read and
	/// write before the first PROTOUnmarshall.
	/// </summary>
	private net.fenreto.dreamc.proto.BuddyInfo				m_myBuddyInfo = new net.fenreto.dreamc.proto.BuddyInfo();
	private string				m_Snapshot = string.Empty;

	public BuddyInfo()
	{
		
	}
	/// <summary>
	/// Does nothing on null input. Otherwise it resets both scene times to the current
	/// realtimeSinceStartup and then hands the message to GameUtil.DeepCopy. Fields held outside
	/// the message, such as friend type, friendship, options and rank index, keep their values.
	/// </summary>
	public void	PROTOUnmarshall(net.fenreto.dreamc.proto.BuddyInfo protoinfo)
	{
		if(null == protoinfo) return;		
		m_SendEnergyMailSceneTime = Time.realtimeSinceStartup;	//PKT_GetEnergyFromBuddy.cs의 PROTOUnmarshall()에서도 체크
				
		m_UseLeftSceneTime = Time.realtimeSinceStartup;
		//최초 로딩후에 서버로 부터 빌려준 펫정보를 받을때만 갱신되면됨.
		
		
		GameUtil.DeepCopy(protoinfo, m_myBuddyInfo);
	}
	
	//프로퍼티 관련
	public e_FriendType				FriendType					{set{m_friendType = value;}get{return m_friendType;}}
	public long						UserUID						{set{m_myBuddyInfo.userId = value;}get{return m_myBuddyInfo.userId;}}
	public string					Name						{set{m_myBuddyInfo.nickName = value;}get{return m_myBuddyInfo.nickName;}}
	public uint						Friendship					{set{m_Friendship = value;}get{return m_Friendship;}}
	public int						PetIndex					{set{m_myBuddyInfo.petIndex = value;}get{return m_myBuddyInfo.petIndex;}}
	public int						PetLevel					{set{m_myBuddyInfo.petLevel = value;}get{return m_myBuddyInfo.petLevel;}}
	public int						PetEnchantLevel				{set{m_myBuddyInfo.petEnchantLevel = value;}get{return m_myBuddyInfo.petEnchantLevel;}}
	public string					PlayerKey					{ get{return m_myBuddyInfo.playerKey;} }
	public uint 					EtcOption					{set{m_EtcOption = value;} get{return m_EtcOption;}}//추가된 옵션설정들...
	public string					Snapshot					{set{m_Snapshot=value;} get{return m_Snapshot;}}
	public bool						BothBuddy					{set{m_bBothBuddy=value;} get{return m_bBothBuddy;}}
	public long						LastLoginPassSec			{set{m_myBuddyInfo.lastLoginPassSec=value;} get{return m_myBuddyInfo.lastLoginPassSec;}}		//마지막 로그인으로부터 흐른 시간.
	public bool						EnableSendEnergyMail		{set{m_bEnableSendEnergyMail=value;} get{return m_bEnableSendEnergyMail;}}
	public long						SendEnergyMailLeftSec		{set{m_myBuddyInfo.sendEnergyMailLeftSec=value;} get{return m_myBuddyInfo.sendEnergyMailLeftSec;}}		// 에너지 재 전송까지 가능한 남은 시간(초)
	public string					GuildName					{get{return m_myBuddyInfo.guildName;}}
	public long						GuildUID					{get{return m_myBuddyInfo.guildUid;}}
	/// <summary>
	/// Uses the same proto field as QuestReuseLeftTime below, which can also write it.
	/// </summary>
	public long 					QuestReuseLeftSec			{get{return m_myBuddyInfo.questReuseLeftSec;}}
	public int						SeizerMarkGrade				{get{return m_myBuddyInfo.seizerMarkGrade;}}
	public int						SeizerTrophy				{get{return m_myBuddyInfo.seizerTrophy;}}
	
	public double					SendEnergyMailSceneTime		{set{m_SendEnergyMailSceneTime = value;}get{return m_SendEnergyMailSceneTime;}}
		
	/// <summary>
	/// The setter also records when it ran. For example, setting 60 at realtime 100.0 makes
	/// StartLeftTime 100.0, so at 130.0 a caller can see that 30 of the 60 seconds have passed.
	/// </summary>
	public int						LeftMercenarySec			{set{m_LeftMercenarySec=value;m_startLeftTime = Time.realtimeSinceStartup;} get{return m_LeftMercenarySec;}}		// 용병 쿨타임 남은 시간(초)	
	public double					StartLeftTime				{get{return m_startLeftTime;}}		
	
	public int						RankIndex					{get; set;}		//로컬에서 정렬한 랭킹인덱스
	
	//중계용 : 중계서버에서 받기 시작해서 Buddy로 옮겨감
	public long						QuestReuseLeftTime			{ set{m_myBuddyInfo.questReuseLeftSec = value;} get{return m_myBuddyInfo.questReuseLeftSec;}}
	public double					UseLeftSceneTime			{set{m_UseLeftSceneTime = value;}get{return m_UseLeftSceneTime;}}		// 에네르기아 아이템 재 사용 가능한 시간(초)
	
};
