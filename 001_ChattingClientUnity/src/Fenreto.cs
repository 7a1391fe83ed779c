/*
 * Holds client-side records for energy mail, a friend's home and several guild views, plus a table
 * of ushort constants named by two-letter country codes. Each record keeps private fields behind
 * get/set properties. HTTPUnmarshall fills a record from a JSONObject, and most records also have
 * PROTOUnmarshall, which fills them from the proto message of the same name. The JSON path calls
 * Clear before its null check, so a null input leaves a reset record. The proto path returns
 * before Clear, so a null message leaves the earlier values in place. In several classes Clear
 * resets only some fields, and a field that is neither cleared nor supplied keeps its earlier
 * value.
 */
using UnityEngine;
/// <summary>
/// CountryCode holds only compile-time ushort constants, one per name, ranging from 202 to 750.
/// Because they are const, their values are copied into the code that uses them when that code is
/// compiled.
/// </summary>
[AddComponentMenu ("")]
public class CountryCode {
    public const ushort ISO_AF = 412;
    public const ushort ISO_AL = 276;
    public const ushort ISO_DZ = 603;
    public const ushort ISO_AS = 544;
    public const ushort ISO_AD = 213;
    public const ushort ISO_AO = 631;
    public const ushort ISO_AI = 365;
    public const ushort ISO_AG = 344;
    public const ushort ISO_AR = 722;
    public const ushort ISO_AM = 283;
    public const ushort ISO_AW = 363;
    public const ushort ISO_AU = 505;
    public const ushort ISO_AT = 232;
    public const ushort ISO_AZ = 400;
    public const ushort ISO_BS = 364;
    public const ushort ISO_BH = 426;
    public const ushort ISO_BD = 470;
    public const ushort ISO_BB = 342;
    public const ushort ISO_BY = 257;
    public const ushort ISO_BE = 206;
    public const ushort ISO_BZ = 702;
    public const ushort ISO_BJ = 616;
    public const ushort ISO_BM = 350;
    public const ushort ISO_BT = 402;
    public const ushort ISO_BO = 736;
    public const ushort ISO_BA = 218;
    public const ushort ISO_BW = 652;
    public const ushort ISO_BR = 724;
    public const ushort ISO_VG = 348;
    public const ushort ISO_BN = 528;
    public const ushort ISO_BG = 284;
    public const ushort ISO_BF = 613;
    public const ushort ISO_BI = 642;
    public const ushort ISO_KH = 456;
    public const ushort ISO_CM = 624;
    public const ushort ISO_CA = 302;
    public const ushort ISO_CV = 625;
    public const ushort ISO_KY = 346;
    public const ushort ISO_CF = 623;
    public const ushort ISO_TD = 622;
    public const ushort ISO_CL = 730;
    public const ushort ISO_CN = 460;
    public const ushort ISO_CO = 732;
    public const ushort ISO_KM = 654;
    public const ushort ISO_CG = 629;
    public const ushort ISO_CK = 548;
    public const ushort ISO_CR = 712;
    public const ushort ISO_CI = 612;
    public const ushort ISO_HR = 219;
    public const ushort ISO_CU = 368;
    public const ushort ISO_CW = 362;
    public const ushort ISO_CY = 280;
    public const ushort ISO_CZ = 230;
    public const ushort ISO_CD = 630;
    public const ushort ISO_DK = 238;
    public const ushort ISO_DJ = 638;
    public const ushort ISO_DM = 366;
    public const ushort ISO_DO = 370;
    public const ushort ISO_TL = 514;
    public const ushort ISO_EC = 740;
    public const ushort ISO_EG = 602;
    public const ushort ISO_SV = 706;
    public const ushort ISO_GQ = 627;
    public const ushort ISO_ER = 657;
    public const ushort ISO_EE = 248;
    public const ushort ISO_ET = 636;
    public const ushort ISO_FK = 750;
    public const ushort ISO_FO = 288;
    public const ushort ISO_FJ = 542;
    public const ushort ISO_FI = 244;
    public const ushort ISO_FR = 208;
    public const ushort ISO_GF = 742;
    public const ushort ISO_PF = 547;
    public const ushort ISO_GA = 628;
    public const ushort ISO_GM = 607;
    public const ushort ISO_GE = 282;
    public const ushort ISO_DE = 262;
    public const ushort ISO_GH = 620;
    public const ushort ISO_GI = 266;
    public const ushort ISO_GR = 202;
    public const ushort ISO_GL = 290;
    public const ushort ISO_GD = 352;
    /// <summary>
    /// ISO_MQ below also holds 340. A switch cannot list both constants as case labels, and a
    /// stored 340 cannot be traced back to a single name.
    /// </summary>
    public const ushort ISO_GP = 340;
    public const ushort ISO_GU = 535;
    public const ushort ISO_GT = 704;
    public const ushort ISO_GN = 611;
    public const ushort ISO_GW = 632;
    public const ushort ISO_GY = 738;
    public const ushort ISO_HT = 372;
    public const ushort ISO_HN = 708;
    public const ushort ISO_HK = 454;
    public const ushort ISO_HU = 216;
    public const ushort ISO_IS = 274;
    public const ushort ISO_IN = 404;
    public const ushort ISO_ID = 510;
    public const ushort ISO_IR = 432;
    public const ushort ISO_IQ = 418;
    public const ushort ISO_IE = 272;
    /// <summary>
    /// ISO_PS below also holds 425, so the same limit applies to this pair.
    /// </summary>
    public const ushort ISO_IL = 425;
    public const ushort ISO_IT = 222;
    public const ushort ISO_JM = 338;
    public const ushort ISO_JP = 441;
    public const ushort ISO_JO = 416;
    public const ushort ISO_KZ = 401;
    public const ushort ISO_KE = 639;
    public const ushort ISO_KI = 545;
    public const ushort ISO_KP = 467;
    public const ushort ISO_KR = 450;
    public const ushort ISO_KW = 419;
    public const ushort ISO_KG = 437;
    public const ushort ISO_LA = 457;
    public const ushort ISO_LV = 247;
    public const ushort ISO_LB = 415;
    public const ushort ISO_LS = 651;
    public const ushort ISO_LR = 618;
    public const ushort ISO_LY = 606;
    public const ushort ISO_LI = 295;
    public const ushort ISO_LT = 246;
    public const ushort ISO_LU = 270;
    public const ushort ISO_MO = 455;
    public const ushort ISO_MK = 294;
    public const ushort ISO_MG = 646;
    public const ushort ISO_MW = 650;
    public const ushort ISO_MY = 502;
    public const ushort ISO_MV = 472;
    public const ushort ISO_ML = 610;
    public const ushort ISO_MT = 278;
    public const ushort ISO_MH = 551;
    public const ushort ISO_MQ = 340;
    public const ushort ISO_MR = 609;
    public const ushort ISO_MU = 617;
    public const ushort ISO_MX = 334;
    public const ushort ISO_FM = 550;
    public const ushort ISO_MD = 259;
    public const ushort ISO_MC = 212;
    public const ushort ISO_MN = 428;
    public const ushort ISO_ME = 297;
    public const ushort ISO_MS = 354;
    public const ushort ISO_MA = 604;
    public const ushort ISO_MZ = 643;
    public const ushort ISO_MM = 414;
    public const ushort ISO_NA = 649;
    public const ushort ISO_NR = 536;
    public const ushort ISO_NP = 429;
    public const ushort ISO_NL = 204;
    public const ushort ISO_NC = 546;
    public const ushort ISO_NZ = 530;
    public const ushort ISO_NI = 710;
    public const ushort ISO_NE = 614;
    public const ushort ISO_NG = 621;
    public const ushort ISO_NU = 555;
    public const ushort ISO_MP = 534;
    public const ushort ISO_NO = 242;
    public const ushort ISO_OM = 422;
    public const ushort ISO_PK = 410;
    public const ushort ISO_PW = 552;
    public const ushort ISO_PS = 425;
    public const ushort ISO_PA = 714;
    public const ushort ISO_PG = 537;
    public const ushort ISO_PY = 744;
    public const ushort ISO_PE = 716;
    public const ushort ISO_PH = 515;
    public const ushort ISO_PL = 260;
    public const ushort ISO_PT = 268;
    public const ushort ISO_PR = 330;
    public const ushort ISO_QA = 427;
    public const ushort ISO_RE = 647;
    public const ushort ISO_RO = 226;
    public const ushort ISO_RU = 250;
    public const ushort ISO_RW = 635;
    public const ushort ISO_KN = 356;
    public const ushort ISO_LC = 358;
    public const ushort ISO_PM = 308;
    public const ushort ISO_VC = 360;
    public const ushort ISO_WS = 549;
    public const ushort ISO_SM = 292;
    public const ushort ISO_ST = 626;
    public const ushort ISO_SA = 420;
    public const ushort ISO_SN = 608;
    public const ushort ISO_RS = 220;
    public const ushort ISO_SC = 633;
    public const ushort ISO_SL = 619;
    public const ushort ISO_SG = 525;
    public const ushort ISO_SK = 231;
    public const ushort ISO_SI = 293;
    public const ushort ISO_SB = 540;
    public const ushort ISO_SO = 637;
    public const ushort ISO_ZA = 655;
    public const ushort ISO_ES = 214;
    public const ushort ISO_LK = 413;
    public const ushort ISO_SD = 634;
    public const ushort ISO_SR = 746;
    public const ushort ISO_SZ = 653;
    public const ushort ISO_SE = 240;
    public const ushort ISO_CH = 228;
    public const ushort ISO_SY = 417;
    public const ushort ISO_TW = 466;
    public const ushort ISO_TJ = 436;
    public const ushort ISO_TZ = 640;
    public const ushort ISO_TH = 520;
    public const ushort ISO_TG = 615;
    public const ushort ISO_TO = 539;
    public const ushort ISO_TT = 374;
    public const ushort ISO_TN = 605;
    public const ushort ISO_TR = 286;
    public const ushort ISO_TM = 438;
    public const ushort ISO_TC = 376;
    public const ushort ISO_UG = 641;
    public const ushort ISO_UA = 255;
    public const ushort ISO_AE = 424;
    public const ushort ISO_GB = 235;
    public const ushort ISO_US = 310;
    public const ushort ISO_VI = 332;
    public const ushort ISO_UY = 748;
    public const ushort ISO_UZ = 434;
    public const ushort ISO_VU = 541;
    public const ushort ISO_VA = 225;
    public const ushort ISO_VE = 734;
    public const ushort ISO_VN = 452;
    public const ushort ISO_WF = 543;
    public const ushort ISO_YE = 421;
    public const ushort ISO_ZM = 645;
    public const ushort ISO_ZW = 648;
}
/// <summary>
/// EnergyMailInfo is a single mail record with an id, a sender id, a sender name and a send date.
/// It can be filled from JSON or from the matching proto message.
/// </summary>
[AddComponentMenu ("")]
public class EnergyMailInfo {
	private long m_MailUID;
	
	private long m_FromUID;
	
	private string m_FromName;
	
	private long m_SendDate;
	
	public EnergyMailInfo()
	{
    }
	/// <summary>
	/// http로 request하기 위해 사용하는 marshall
	/// </summary>
	public void HTTPMarshall()
	{

	}
	/// <summary>
	/// 서버 및 https로 받은 JSONObject를
	/// EnergyMailInfo의 형변수에 ref로 저장되게 처리
	/// </summary>
	/// <param name="jObject">JSONObject형 receive</param>
	public void HTTPUnmarshall(JSONObject jObject)
	{
		
		// Clear runs first, so a null jObject still ends with MailUID and FromUID at 0. FromName
		// and SendDate are not touched by Clear.
		Clear();
		
		if(jObject == null)
		{
			return;
		}

		// The JSON key is MailIndex while the property is MailUID. The key strings here must match
		// the server's field names, not the property names.
		jObject.Read(ref m_MailUID, "MailIndex");

		jObject.Read(ref m_FromUID, "FromUID");
		// The JSON path reads no sender name, so FromName keeps whatever value it held before this
		// call.
		jObject.Read(ref m_SendDate, "SendDate");
		
	}
	/// <summary>
	/// Copies four proto fields one to one. A null message returns before Clear, so the record
	/// stays exactly as it was.
	/// </summary>
	public void PROTOUnmarshall(net.fenreto.dreamc.proto.EnergyMailInfo proto)
	{
		if (proto == null) return;
		
		Clear();
		
		m_MailUID = proto.mailIndex;

		m_FromUID = proto.fromUID;
		m_SendDate = proto.sendDate;
		m_FromName = proto.fromName;
	}
	/// <summary>
	/// Resets only the two id fields, leaving the name and send date as they are.
	/// </summary>
	private void Clear()
	{
		m_MailUID = 0;

        m_FromUID = 0;
	}
	
	public long MailUID
	{
		get{return m_MailUID;}
		set{m_MailUID = value;}
	}
	
	public long FromUID
	{
		get{return m_FromUID;}
		set{m_FromUID = value;}
	}
	
	public string FromName
	{
		get{return m_FromName;}
		set{m_FromName = value;}
	}
	
	public long SendDate
	{
		get{return m_SendDate;}
		set{m_SendDate = value;}
	}
}
/// <summary>
/// A friend's home data: the main character and the three quest pets.
/// </summary>
public class FriendHomeInfo
{
	private CharacterDataInfo			m_MainCharacter		= null;
	/// <summary>
	/// Both arrays are created with three slots. Clear resets them at the same index, treating
	/// QuestPetIndex[i] and QuestPetLevel[i] as a pair.
	/// </summary>
	private int[] m_QuestPetIndex							= new int[3];
	private int[] m_QuestPetLevel							= new int[3];
	
	public FriendHomeInfo() { }
	
	/// <summary>
	/// A null jObject resets everything through Clear. For any other input, only MainCharacter is
	/// replaced with a new, empty CharacterDataInfo, nothing is read from jObject, and the quest
	/// pet arrays keep their contents.
	/// </summary>
	public void HTTPUnmarshall(JSONObject jObject)
	{
		if (jObject == null) 
		{
			Clear();
			return;
		}
		
		m_MainCharacter 	= new CharacterDataInfo();
	}
	
	private void Clear()
	{
		// Drops the character reference and zeroes the array slots in place without reallocating,
		// so a caller still holding an array from QuestPetIndex or QuestPetLevel sees the zeros.
		m_MainCharacter = null;
		
		// The bound is fixed at 3. Any array assigned through the setters must have at least three
		// elements, or this loop throws IndexOutOfRangeException.
		for (int i = 0; i < 3; i++)
		{
			m_QuestPetIndex[i] = 0;
			m_QuestPetLevel[i] = 0;
		}
	}
	
	#region GET / SET
	public CharacterDataInfo MainCharacter
	{
		get{return m_MainCharacter;}
		set{m_MainCharacter = value;}
	}
	
	/// <summary>
	/// The getter returns the internal array itself, so a caller's writes change this object. The
	/// setter stores the given array by reference.
	/// </summary>
	public int[] QuestPetIndex
	{
		get{return m_QuestPetIndex;}
		set{m_QuestPetIndex = value;}
	}
	
	public int[] QuestPetLevel
	{
		get{return m_QuestPetLevel;}
		set{m_QuestPetLevel = value;}
	}
	
	#endregion
}
/// <summary>
/// GuildInfoForJoin is a guild summary filled only from JSON. It has no proto path, and it keeps
/// the master's name in MasterNickName rather than MasterKaoNick.
/// </summary>
public class GuildInfoForJoin {
	private long m_GuildUid;
	private string m_GuildName;
	private int m_GuildMark;
	private string m_MasterNickName;
	private int m_MemberCount;
	private string m_Introduction;
	private int m_AutoJoin;
	
	public GuildInfoForJoin()
	{
		
	}
	
	/// <summary>
	/// Resets all seven fields. Strings are set to string.Empty rather than null, so after a null
	/// jObject every string property is still safe to read.
	/// </summary>
	private void Clear()
	{
		m_GuildUid = 0;
		
		m_GuildName = string.Empty;
		m_GuildMark = 0;
		m_MasterNickName = string.Empty;
		m_MemberCount = 0;
		
		m_Introduction = string.Empty;
		m_AutoJoin = 0;
		
	}
	/// <summary>
	/// 서버 및 https로 받은 JSONObject를
	/// GuildInfoForJoin의 형변수에 ref로 저장되게 처리
	/// </summary>
	/// <param name="jObject">JSONObject형 receive</param>
	public void HTTPUnmarshall(JSONObject jObject)
	{
		Clear();
		
		if(jObject == null)
		{
			return;
		}
		
		jObject.Read(ref m_GuildUid, "GuildUid");
		jObject.Read(ref m_GuildName, "GuildName");
		
		jObject.Read(ref m_GuildMark, "GuildMark");
		jObject.Read(ref m_MasterNickName, "MasterNickName");
		jObject.Read(ref m_MemberCount, "MemberCount");

		jObject.Read(ref m_Introduction, "Introduction");
		jObject.Read(ref m_AutoJoin, "AutoJoin");
		
	}
	
	public long GuildUid
	{
		get{return m_GuildUid;}
		set{m_GuildUid = value;}
	}
	
	public string GuildName
	{
		get{return m_GuildName;}
		set{m_GuildName = value;}
	}
	
	public int GuildMark
	{
		get{return m_GuildMark;}
		set{m_GuildMark = value;}
	}
	
	public string MasterNickName
	{
		get{return m_MasterNickName;}
		set{m_MasterNickName = value;}
	}
	
	public int MemberCount
	{
		get{return m_MemberCount;}
		set{m_MemberCount = value;}
	}
	
	public string Introduction
	{
		get{return m_Introduction;}
		set{m_Introduction = value;}
	}
	
	public int AutoJoin
	{
		get{return m_AutoJoin;}
		set{m_AutoJoin = value;}
	}
}
/// <summary>
/// GuildInfoForMember is a guild record with both load paths. It also tracks the previous heart
/// count through the GuildHeart setter.
/// </summary>
public class GuildInfoForMember {
	private long m_GuildUid;
	private long m_MasterUserUid;
	private string m_MasterKaoNick;
	
	private string m_GuildName;
	private int m_GuildMark;
	private int m_GuildHeart;
	/// <summary>
	/// Written only by the GuildHeart and OldGuildHeart setters. Neither Clear nor either
	/// unmarshall path touches it.
	/// </summary>
	private int m_OldGuildHeart;
	
	private string m_Introduction;
	private string m_Notice;
	private int m_MemberCount;
	private int m_AutoJoin;
	
	
	public GuildInfoForMember()
	{
		
	}
	
	/// <summary>
	/// Resets the ids, name, mark, heart, introduction, notice and AutoJoin. MasterKaoNick,
	/// MemberCount and OldGuildHeart keep their values.
	/// </summary>
	private void Clear()
	{
		m_GuildUid = 0;
		
		m_MasterUserUid = 0;
		
		m_GuildName = string.Empty;
		m_GuildMark = 0;
		m_GuildHeart = 0;
		
		m_Introduction = string.Empty;
		m_Notice = string.Empty;
		m_AutoJoin = 0;
		
	}
	/// <summary>
	/// 서버 및 https로 받은 JSONObject를
	/// GuildInfoForMember의 형변수에 ref로 저장되게 처리
	/// </summary>
	/// <param name="jObject">JSONObject형 receive</param>
	public void HTTPUnmarshall(JSONObject jObject)
	{
		Clear();
		
		if(jObject == null)
		{
			return;
		}

		jObject.Read(ref m_GuildUid, "GuildUid");

		jObject.Read(ref m_MasterUserUid, "MarsterUserUid");
		jObject.Read(ref m_MasterKaoNick, "MasterKaoNick");
		
		jObject.Read(ref m_GuildName, "GuildName");
		jObject.Read(ref m_GuildMark, "GuildMark");
		// Read writes the field directly rather than through the GuildHeart property, so loading
		// new data does not move the old count into OldGuildHeart.
		jObject.Read(ref m_GuildHeart, "GuildHeart");

		jObject.Read(ref m_Introduction, "Introduction");
		jObject.Read(ref m_Notice, "Notice");
		jObject.Read(ref m_MemberCount, "MemberCount");
		jObject.Read(ref m_AutoJoin, "AutoJoin");
		
	}
	/// <summary>
	/// Returns on null before Clear, then copies all ten fields from the message.
	/// </summary>
	public void PROTOUnmarshall(net.fenreto.dreamc.proto.GuildInfoForMember proto)
	{
		if (proto == null) return;
		
		Clear();
		
		m_GuildUid = proto.guildUid;

		m_MasterUserUid = proto.masterUserUid;
		m_MasterKaoNick = proto.masterKaoNick;
		
		m_GuildName = proto.guildName;
		m_GuildMark = proto.guildMark;
		// This also bypasses the GuildHeart setter, so OldGuildHeart keeps whatever the last
		// property assignment left there.
		m_GuildHeart = proto.guildHeart;
		
		m_Introduction = proto.introduction;
		m_Notice = proto.notice;
		m_MemberCount = proto.memberCount;
		m_AutoJoin = proto.autoJoin;
	}
	public long GuildUid
	{
		get{return m_GuildUid;}
		set{m_GuildUid = value;}
	}
	
	public long MasterUserUid
	{
		get{return m_MasterUserUid;}
		set{m_MasterUserUid = value;}
	}
	
	public string MasterKaoNick
	{
		get{return m_MasterKaoNick;}
		set{m_MasterKaoNick = value;}
	}
	
	public string GuildName
	{
		get{return m_GuildName;}
		set{m_GuildName = value;}
	}
	
	public int GuildMark
	{
		get{return m_GuildMark;}
		set{m_GuildMark = value;}
	}
	
	public int GuildHeart
	{
		get{return m_GuildHeart;}
		set
		{
			// The current value is saved before the new one is stored. With GuildHeart at 10,
			// assigning 15 leaves OldGuildHeart at 10 and GuildHeart at 15. Assigning 15 again
			// makes both 15, so the pair only ever shows the last two assignments.
			OldGuildHeart = m_GuildHeart;
			m_GuildHeart = value;
		}
	}
	
	public int OldGuildHeart
	{
		get{return m_OldGuildHeart;}
		set{m_OldGuildHeart = value;}
	}
	
	public string Introduction
	{
		get{return m_Introduction;}
		set{m_Introduction = value;}
	}
	
	public string Notice
	{
		get{return m_Notice;}
		set{m_Notice = value;}
	}
	
	public int MemberCount
	{
		get{return m_MemberCount;}
		set{m_MemberCount = value;}
	}
	
	public int AutoJoin
	{
		get{return m_AutoJoin;}
		set{m_AutoJoin = value;}
	}
}
/// <summary>
/// GuildInfoForUser is a guild summary with both load paths, keyed and shaped like GuildInfoForJoin
/// but using MasterKaoNick.
/// </summary>
public class GuildInfoForUser {
	private long m_GuildUid;
	private string m_GuildName;
	private int m_GuildMark;
	private string m_MasterKaoNick;
	private string m_Introduction;
	private int m_MemberCount;
	private int m_AutoJoin;
	
	public GuildInfoForUser()
	{
	}
	
	/// <summary>
	/// Resets the id, name, mark, introduction and AutoJoin. MasterKaoNick and MemberCount are left
	/// as they were.
	/// </summary>
	private void Clear()
	{
		m_GuildUid = 0;
		
		m_GuildName = string.Empty;
		m_GuildMark = 0;
		
		m_Introduction = string.Empty;
		m_AutoJoin = 0;
	}
	/// <summary>
	/// 서버 및 https로 받은 JSONObject를
	/// GuildInfoForUser의 형변수에 ref로 저장되게 처리
	/// </summary>
	/// <param name="jObject">JSONObject형 receive</param>
	public void HTTPUnmarshall(JSONObject jObject)
	{
		Clear();
		
		if(jObject == null)
		{
			return;
		}
		
		jObject.Read(ref m_GuildUid, "GuildUid");
		jObject.Read(ref m_GuildName, "GuildName");
		jObject.Read(ref m_GuildMark, "GuildMark");

		jObject.Read(ref m_MasterKaoNick, "MasterKaoNick");

		jObject.Read(ref m_MemberCount, "MemberCount");
		jObject.Read(ref m_Introduction, "Introduction");
		jObject.Read(ref m_AutoJoin, "AutoJoin");
		
	}

/// <summary>
/// Returns on null before Clear, then copies all seven fields from the message.
/// </summary>
public void PROTOUnmarshall(net.fenreto.dreamc.proto.GuildInfoForUser proto)
	{
		if (proto == null) return;
		
		Clear();
		
		m_GuildUid = proto.guildUid;
		m_GuildName = proto.guildName;
		m_GuildMark = proto.guildMark;
		
		m_MasterKaoNick = proto.masterKaoNick;

		m_MemberCount = proto.memberCount;
		m_Introduction = proto.introduction;
		m_AutoJoin = proto.autoJoin;
	}
	public long GuildUid
	{
		get{return m_GuildUid;}
		set{m_GuildUid = value;}
	}
	
	public string GuildName
	{
		get{return m_GuildName;}
		set{m_GuildName = value;}
	}
	
	public int GuildMark
	{
		get{return m_GuildMark;}
		set{m_GuildMark = value;}
	}
	
	public string MasterKaoNick
	{
		get{return m_MasterKaoNick;}
		set{m_MasterKaoNick = value;}
	}
	
	public string Introduction
	{
		get{return m_Introduction;}
		set{m_Introduction = value;}
	}
	
	public int MemberCount
	{
		get{return m_MemberCount;}
		set{m_MemberCount = value;}
	}
	
	public int AutoJoin
	{
		get{return m_AutoJoin;}
		set{m_AutoJoin = value;}
	}
}
/// <summary>
/// GuildInviteInfoForMember is one invite entry holding a user id, a nickname, an image URL and a
/// login-age value.
/// </summary>
public class GuildInviteInfoForMember {
	private long m_UserUid;
	private string m_KaoNick;
	private string m_ImageUrl;
	private long m_LastLoginPassSec;
	
	public GuildInviteInfoForMember()
	{
		
	}
	
	/// <summary>
	/// Resets all four fields, with strings set to string.Empty.
	/// </summary>
	private void Clear()
	{
		m_UserUid = 0;
		m_KaoNick = string.Empty;
		m_ImageUrl = string.Empty;
		
		m_LastLoginPassSec = 0;
	}
	/// <summary>
	/// 서버 및 https로 받은 JSONObject를
	/// GuildInviteInfoForMember의 형변수에 ref로 저장되게 처리
	/// </summary>
	/// <param name="jObject">JSONObject형 receive</param>
	public void HTTPUnmarshall(JSONObject jObject)
	{
		Clear();
		
		if(jObject == null)
		{
			return;
		}
		
		jObject.Read(ref m_UserUid, "UserUid");
		jObject.Read(ref m_KaoNick, "KaoNick");
		// No image URL is read here, so ImageUrl stays at the string.Empty from Clear.
		jObject.Read(ref m_LastLoginPassSec, "LastLoginPassSec");
		
	}
	/// <summary>
	/// Returns on null before Clear. The proto's nickName lands in KaoNick, so both paths fill the
	/// same property from differently named sources.
	/// </summary>
	public void PROTOUnmarshall(net.fenreto.dreamc.proto.GuildInviteInfoForMember proto)
	{
		if (proto == null) return;
		
		Clear();
		
		m_UserUid = proto.userUid;
		m_KaoNick = proto.nickName;
		
		m_LastLoginPassSec = proto.lastLoginPassSec;
	}
	public long UserUid
	{
		get{return m_UserUid;}
		set{m_UserUid = value;}
	}
	
	public string KaoNick
	{
		get{return m_KaoNick;}
		set{m_KaoNick = value;}
	}
	
	/// <summary>
	/// Neither unmarshall path writes this value. After either load it holds string.Empty until a
	/// caller sets it.
	/// </summary>
	public string ImageUrl
	{
		get{return m_ImageUrl;}
		set{m_ImageUrl = value;}
	}
	
	public long LastLoginPassSec
	{
		get{return m_LastLoginPassSec;}
		set{m_LastLoginPassSec = value;}
	}
}
/// <summary>
/// GuildJoinInfoForUser is one join entry for the current user, with a request type that tells
/// invites and requests apart.
/// </summary>
public class GuildJoinInfoForUser {
	/// <summary>
	/// RequestType itself stays a plain int, so callers compare it with (int)e_RequestType.INVITE
	/// (0) or (int)e_RequestType.REQUEST (1). Any other int from a load is kept as is.
	/// </summary>
	public enum e_RequestType
	{
		INVITE	= 0,
		REQUEST	= 1,
	}
	
	private long m_GuildUid;
	private int m_GuildMark;
	private string m_GuildName;
	private int m_MemberCount;
	private int m_RequestType;
	
	
	
	public GuildJoinInfoForUser()
	{
		
	}
	
	/// <summary>
	/// Resets only GuildUid, GuildMark and GuildName. MemberCount and RequestType keep their values
	/// until a load overwrites them.
	/// </summary>
	private void Clear()
	{
		m_GuildUid = 0;
		m_GuildMark = 0;
		
		m_GuildName = string.Empty;
	}
	/// <summary>
	/// 서버 및 https로 받은 JSONObject를
	/// GuildJoinInfoForUser의 형변수에 ref로 저장되게 처리
	/// </summary>
	/// <param name="jObject">JSONObject형 receive</param>
	public void HTTPUnmarshall(JSONObject jObject)
	{
		Clear();
		
		if(jObject == null)
		{
			return;
		}
		
		
		jObject.Read(ref m_GuildUid, "GuildUid");
		jObject.Read(ref m_GuildMark, "GuildMark");
		jObject.Read(ref m_GuildName, "GuildName");
		
		jObject.Read(ref m_MemberCount, "MemberCount");
		jObject.Read(ref m_RequestType, "RequestType");
		
	}
	/// <summary>
	/// Returns on null before Clear, then copies all five fields. requestType arrives as an int,
	/// not as the enum.
	/// </summary>
	public void PROTOUnmarshall(net.fenreto.dreamc.proto.GuildJoinInfoForUser proto)
	{
		if (proto == null) return;
		
		Clear();
		
		m_GuildUid = proto.guildUid;
		m_GuildMark = proto.guildMark;
		m_GuildName = proto.guildName;

		m_MemberCount = proto.memberCount;
		m_RequestType = proto.requestType;
	}
	
	public long GuildUid
	{
		get{return m_GuildUid;}
		set{m_GuildUid = value;}
	}
	
	public int GuildMark
	{
		get{return m_GuildMark;}
		set{m_GuildMark = value;}
	}
	
	public string GuildName
	{
		get{return m_GuildName;}
		set{m_GuildName = value;}
	}
	
	public int MemberCount
	{
		get{return m_MemberCount;}
		set{m_MemberCount = value;}
	}
	
	public int RequestType
	{
		get{return m_RequestType;}
		set{m_RequestType = value;}
	}
}
/// <summary>
/// GuildJoinRequestInfo is one incoming join request. The two load paths fill different subsets of
/// its fields.
/// </summary>
public class GuildJoinRequestInfo {
	private long m_UserUid;
	private string m_KaoNick;
	private string m_KaoImageUrl;
	private int m_CharIndex;
	private long m_LastLoginPassSec;

	/// <summary>
	/// The two seizer values are written only by PROTOUnmarshall and are not reset by Clear.
	/// </summary>
	private int m_SeizerMarkGrade;
	private int m_SeizerTrophy;
	
	public GuildJoinRequestInfo()
	{
		
	}
	
	/// <summary>
	/// Resets the id, nickname, image URL, CharIndex and login-age value. The seizer values are not
	/// reset.
	/// </summary>
	private void Clear()
	{
		m_UserUid = 0;
		m_KaoNick = string.Empty;
		m_KaoImageUrl = string.Empty;
		
		m_CharIndex = 0;
		m_LastLoginPassSec = 0;
	}
	/// <summary>
	/// 서버 및 https로 받은 JSONObject를
	/// GuildJoinRequestInfo의 형변수에 ref로 저장되게 처리
	/// </summary>
	/// <param name="jObject">JSONObject형 receive</param>
	public void HTTPUnmarshall(JSONObject jObject)
	{
		Clear();
		
		if(jObject == null)
		{
			return;
		}
		
		jObject.Read(ref m_UserUid, "UserUid");
		jObject.Read(ref m_KaoNick, "KaoNick");
		// CharIndex is read only on the JSON path. After a proto load it is 0 from Clear.
		jObject.Read(ref m_CharIndex , "CharIndex");
		jObject.Read(ref m_LastLoginPassSec, "LastLoginPassSec");
		
	}
	/// <summary>
	/// Returns on null before Clear. It copies the user id, nickName into KaoNick, the login-age
	/// value and the two seizer values, but no CharIndex.
	/// </summary>
	public void PROTOUnmarshall(net.fenreto.dreamc.proto.GuildJoinRequestInfo proto)
	{
		if (proto == null) return;
		
		Clear();
		
		m_UserUid = proto.userUid;
		m_KaoNick = proto.nickName;
		m_LastLoginPassSec = proto.lastLoginPassSec;
		m_SeizerMarkGrade = proto.seizerMarkGrade;
		m_SeizerTrophy = proto.seizerTrophy;
	}
	
	public long UserUid
	{
		get{return m_UserUid;}
		set{m_UserUid = value;}
	}
	
	public string KaoNick
	{
		get{return m_KaoNick;}
		set{m_KaoNick = value;}
	}
	
	/// <summary>
	/// Neither load path writes KaoImageUrl. It reads string.Empty after any load until a caller
	/// sets it.
	/// </summary>
	public string KaoImageUrl
	{
		get{return m_KaoImageUrl;}
		set{m_KaoImageUrl = value;}
	}
	
	public int CharIndex
	{
		get{return m_CharIndex;}
		set{m_CharIndex = value;}
	}
	
	public long LastLoginPassSec
	{
		get{return m_LastLoginPassSec;}
		set{m_LastLoginPassSec = value;}
	}
	
	public int SeizerMarkGrade
	{
		get{return m_SeizerMarkGrade;}
		set{m_SeizerMarkGrade = value;}
	}
	
	/// <summary>
	/// This property is read-only, so the only write is in PROTOUnmarshall. After JSON loads alone
	/// it stays 0 on a new object, or keeps the value from an earlier proto load.
	/// </summary>
	public int SeizerTrophy
	{
		get{return m_SeizerTrophy;}
	}
}
/// <summary>
/// GuildMemberData is one guild membership row. Clear, the JSON path and the proto path each cover
/// all seven fields.
/// </summary>
public class GuildMemberData
{
	private long m_GuildUid;
	private long m_UserUid;
	private int m_Authority;
	private int m_HeartDonation;
	private int m_HeartUse;
	private long m_JoinTime;
	private string m_Msg;
	
	public GuildMemberData()
	{
		
	}
	
	/// <summary>
	/// Resets all seven fields, with Msg set to string.Empty rather than null.
	/// </summary>
	private void Clear()
	{
		m_GuildUid = 0;
		m_UserUid = 0;
		
		m_Authority = 0;
		m_HeartDonation = 0;
		m_HeartUse = 0;
		
		m_JoinTime = 0;
		m_Msg = string.Empty;
	}
	/// <summary>
	/// 서버 및 https로 받은 JSONObject를
	/// GuildMemberData의 형변수에 ref로 저장되게 처리
	/// </summary>
	/// <param name="jObject">JSONObject형 receive</param>
	public void HTTPUnmarshall(JSONObject jObject)
	{
		Clear();
		
		if(jObject == null)
		{
			return;
		}
		
		jObject.Read(ref m_GuildUid, "GuildUid");
		jObject.Read(ref m_UserUid, "UserUid");
		
		jObject.Read(ref m_Authority, "Authority");
		jObject.Read(ref m_HeartDonation, "HeartDonation");
		jObject.Read(ref m_HeartUse, "HeartUse");
		
		jObject.Read(ref m_JoinTime, "JoinTime");
		jObject.Read(ref m_Msg, "Msg");
	}
	/// <summary>
	/// Takes the proto type GuildMember, not GuildMemberData. A null message returns before Clear
	/// and leaves the row unchanged; otherwise each field is copied from the proto field of the
	/// same name.
	/// </summary>
	public void PROTOUnmarshall(net.fenreto.dreamc.proto.GuildMember proto)
	{
		if (proto == null) return;
		
		Clear();
		
		m_GuildUid = proto.guildUid;

		m_UserUid = proto.userUid;
		
		m_Authority = proto.authority;

		m_HeartDonation = proto.heartDonation;

		m_HeartUse = proto.heartUse;

		m_JoinTime = proto.joinTime;
		m_Msg = proto.msg;
	}
	public long GuildUid
	{
		get{return m_GuildUid;}
		set{m_GuildUid = value;}
	}
	
	public long UserUid
	{
		get{return m_UserUid;}
		set{m_UserUid = value;}
	}
	
	public int Authority
	{
		get{return m_Authority;}
		set{m_Authority = value;}
	}
	
	public int HeartDonation
	{
		get{return m_HeartDonation;}
		set{m_HeartDonation = value;}
	}
	
	public int HeartUse
	{
		get{return m_HeartUse;}
		set{m_HeartUse = value;}
	}
	
	public long JoinTime
	{
		get{return m_JoinTime;}
		set{m_JoinTime = value;}
	}
	
	public string Msg
	{
		get{return m_Msg;}
		set{m_Msg = value;}
	}
}
