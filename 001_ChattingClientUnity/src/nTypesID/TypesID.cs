using System;
using System.Net.Sockets;

namespace nTypesID
{
    /// <summary>
    /// sz constants are field widths in bytes. INVALID_ constants are the all-ones pattern of the
    /// matching width, and MAX_ constants are the largest value a field may hold.
    /// </summary>
    public class TypesID
    {
        // MAX : 1 바이트
        public const uint szBYTE = 1;
        // 0 = false, 1 = true
        public const uint szBool = 1;
        // User ID에 대한 내용을 정의하며 통상 아이디를 지칭
        public const uint szKaoUserID = 20;
        // Nickname에 대한 내용을 정의 
        public const uint szNickName = 21;
        //캐릭터 이름 
        public const uint szCharacterName = 24; /* cahracter 이름 */
        /// <summary>
        /// Declared int rather than uint, so it compares with string lengths without a cast.
        /// </summary>
        public const int  MAX_CHAT_LENGTH = 200;
        // 시리얼 KEY
        public const uint szAuthorizedKey = 24;

        // 서버원 이름
        public const uint szServerName = 16;
        public const uint szIPString = 20;
        /// <summary>
        /// 2 bytes holds any port from 0 to 65535.
        /// </summary>
        public const uint szPort = 2;


        // 빠른 대전 종류 
        public const uint szQuickJoinType = 1;
        /// <summary>
        /// 0xFFFF fills the 2-byte level field and lies above the 999 maximum, so it cannot be
        /// mistaken for a real level.
        /// </summary>
        public const ushort INVALID_CAHRACTER_LEVEL = 0xFFFF;
        public const ushort MAX_CAHRACTER_LEVEL = 999;
        public const ushort INVALID_CAHRACTER_SKILL_LEVEL = 0xFFFF;
        public const ushort MAX_CAHRACTER_SKILL_LEVEL = 999;
        // 캐릭터를 구별해주는 고유의 인덱스 번호.
        public const uint szCharacterIndex = 2;
        /// <summary>
        /// All ones of the 2-byte szCharacterIndex.
        /// </summary>
        public const UInt16 INVALID_CHARACTER_INDEX = 0xFFFF;
        // 캐릭터의 레벨 
        public const uint szCharacterLevel = 2;
        // 캐릭터의 경험치 
        public const uint szCharacterExp = 4;
        // 캐릭터 성장 포인트 
        public const uint szCharacterEnchant = 4;
        // 용병 수량 
        public const uint szMercenaryCount = 4;
        // 완료한 퀘스트 수 
        public const uint szQuestClearNo = 4;
        // 퀘스트 번호 
        public const uint szQuestNo = 1;
        // 퀘스트 레벨 
        public const uint szQuestLevel = 1;
        // 퀘스트 챕터. 
        public const uint szQuestChapter = 2;
        // 퀘스트 모드. 
        public const uint szQuestMode = 2;
        // 사용한 체력 
        public const uint szQuestExp = 2;
        // 스킬 경험치 
        public const uint szQuestEpisode = 2;
        // 파티의 index 
        public const uint szQuestIndex = 2;

        // P.27 캐릭터 정보 
        public const uint szSkillEnchant = 4; // 스킬경험치
        public const uint szSkillPoint = 2; // 스킬포인트 
        // UID에 대한 내용을 정의 8 Byte(=unsigned int 8)
        public const uint szUniqueID = 8;
        /// <summary>
        /// All ones of the 8-byte szUniqueID.
        /// </summary>
        public const UInt64 INVALID_UNIQ_ID = 0xFFFFFFFFFFFFFFFF;
        // 권한 
        public const uint szAuthority = 1;
        // 직업에 대한 내용을 정의
        public const uint szCharacterJob = 1;
        /// <summary>
        /// 0xFF is the all-ones value of a 1-byte field. The same rule applies to the other
        /// byte-wide INVALID_ constants.
        /// </summary>
        public const byte INVALID_CHARACTER_JOB = 0xFF;

        // User의 접속 상태를 정의 1 바이트
        public const uint szUserLoginStatus = 1;	// Login(Bit 1)/Lobby(Bit 2)/Room(Bit 4)/Game(Bit 8)

        // 결과 코드
        public const uint szResultCode = 1;
        public const byte INVALID_RESULT_CODE = 0xFF;

        /// <summary>
        /// 4 bytes is the width of an IPv4 address.
        /// </summary>
        public const uint szIP = 4;

        // M2G 또는 G2P 등으로 날아가는 메시지의 크기(예약됨)
        public const uint szPacketSize = 4;
        // M2G 또는 G2P 등으로 날아가는 메시지의 PackerID(예약됨)
        public const uint szPacketID = 4;

        // 인스턴스 고유의 ID. 즉 0 이 아닌 ID로는 한 개의 인스턴스만 설정되어 있음 
        public const uint szInstanceID = 4;
        /// <summary>
        /// All ones of the 4-byte szInstanceID.
        /// </summary>
        public const uint INVALID_INSTANCE_ID = 0xffffffff;

        public const uint szSnapshot = 128;
        
        // 친밀도 
        public const uint szFriendship = 4;
        public const uint szRecommendCount = 4;
        public const uint szRecommendChance = 1; // 사람 추천 기회.


        // 생성 할 수 있는 캐릭터의 개수에 대한 항목
        public const uint szCharacterSlotCount = 1;
        public const byte INVALID_CHARACTER_SLOT_COUNT = 0xFF;
        /// <summary>
        /// Default 3 and maximum 8 both stay below the 0xFF invalid marker of the 1-byte slot
        /// count.
        /// </summary>
        public const byte DEFAULT_CHARACTER_SLOT_COUNT = 3;
        public const byte MAX_CHARACTER_COUNT = 8;

        // 인벤 개수 
        public const uint szInventoryCount = 1;
        public const byte INVALID_INVENTORY_COUNT = 0xFF;
        public const byte DEFAULT_INVENTORY_COUNT = 1;
        /// <summary>
        /// Default 1 and maximum 4 fit the 1-byte szInventoryCount, clear of 0xFF.
        /// </summary>
        public const byte MAX_INVENTORY_COUNT = 4;

        // 골드 
        public const uint szGold = 4;
        /// <summary>
        /// Equals the full 4-byte range (4294967295), so no gold or gem value is held back as a
        /// sentinel.
        /// </summary>
        public const uint MAX_GOLD = 0xffffffff;
        // 크리스탈 
        public const uint szGem = 4;
        public const uint MAX_GEM = 0xffffffff;

        // 카드 개수에 대한 항목
        public const uint szCardMoney = 2;
        /// <summary>
        /// 999 fits well inside the 2-byte szCardMoney, whose limit is 65535.
        /// </summary>
        public const ushort MAX_CARD_MONEY = 999;

        // Equip Slot에 대한 항목 
        public const uint szEquipSlot = 1;
        // Item Count에 대한 항목
        public const uint szItemCount = 2;
        // Item Index에 대한 항목(타입 + 인덱스로 구성됨)
        public const uint szItemIndex = 4;
        // Item Type에대한 항목
        public const uint szItemType = 1;
        // 인벤토리 위치 
        public const uint szInvenPos = 1;
        public const byte INVALID_INVEN_POS = 0xFF;
        // UID
        public const uint szItemUID = 4;
        /// <summary>
        /// All ones of the 4-byte szItemIndex.
        /// </summary>
        public const uint INVALID_ITEM_INDEX = 0xffffffff;
        // 강화
        public const uint szItemEnchant = 1;
        public const byte INVALID_ITEM_ENCHANT = 0xFF;
        /// <summary>
        /// 50 fits the 1-byte szItemEnchant and stays below the 0xFF invalid marker.
        /// </summary>
        public const byte MAX_ITEM_ENCHANT = 50;
        public const uint szInstanceItemNo = 1;
        public const uint szInstanceItem = 8;		// sizeof(stInstItem)

        // 체력
        public const uint szActivity = 2;
        // 기력 
        public const uint szEnergy = 2;
        //=====================================
        // Local Data에 대한 항목
        //=====================================
        // Version에 대한 항목
        public const uint szVersion = 4;
        // User ID에 대한 내용을 정의
        public const uint szUserID = 24;
        // 비밀번호 정보.
        public const uint szPassword = 32;
        // User ID에 대한 내용을 정의(크리스탈에선 사용안함/참고용)
        public const uint szMemo = 60;
        // 8 바이트 정수 
        public const uint szUInt64 = 8;
        // 4 바이트 정수 
        public const uint szUInt32 = 4;
        // 2 바이트 정수 
        public const uint szUInt16 = 2;
        // 1 바이트 정수 
        public const uint szUInt8 = 1;
        // 8 바이트 정수 
        public const uint szInt64 = 8;
        // 4 바이트 정수 
        public const uint szInt32 = 4;
        // 2 바이트 정수 
        public const uint szInt16 = 2;
        // 1 바이트 정수 
        public const uint szInt8 = 1;		


        public const ushort INVALID_ITEM_COUNT = 0xff;
        public const ushort MAX_ITEM_COUNT = 999; /* +0512::Item-MAX-Structure */

        public const int DEFAULT_INVENTORY_SIZE = 24;

        /// <summary>
        /// Sizes defined through szUInt* follow those base widths, so changing a base width changes
        /// every field built on it.
        /// </summary>
        public const uint szCharacterUID = szUInt64;

        // szPvpRank
        public const uint szPvpRank = szUInt32;
        // szPvpPoint(id8 datatype)
        public const uint szPvpPoint = szUInt32;
        // szPvpParty
        public const uint szPvpParty = szUInt16;
        // szPvpGame
        public const uint szPvpGame = szUInt32;


        // 메일 UID
        public const uint szMailUID = szUInt64;

        // 메일 상태 
        public const uint szMailStatus = szUInt8;

        // 메일 타입 
        public const uint szMailType = szUInt8;

        // 시간정보 
        public const uint szDateTime = szUInt64;
        public const uint szDate = szUInt32;

        // 카드사 정보 
        public const uint szCountryCode = szUInt16;

        // 마켓 정보
        public const uint szMarketCode = szUInt16;

        // 구매한 캐시 정보 
        public const uint szCashItemCost = 24;
        // 결제 통화 정보 
        public const uint szMonetaryUnit = szUInt16;

        // PET UID
        public const uint szPetUID = szUInt64;
        // PET 인덱스
        public const uint szPetIndex = szUInt32;
        // PET의 성급
        public const uint szPetStar = szUInt8;
        // 펫 레벨
        public const uint szPetLevel = szUInt16;
        // 펫 경험치 
        public const uint szPetExp = szUInt32;
        // 펫 이름.
        public const uint szPetName = 36;

        // 펫 사용 여부
        public const uint szPetUse = szUInt8;
        // 머신에서 사용하는 인덱스
        public const uint szPetSlotMachineIndex = szUInt8;

        // 펫 조합. 종류 (2byte) + Index(2byte) 총 4byte로 구성된다
        public const uint szPetCombineIndex = szUInt16;
        public const uint szPseIndex = szUInt16;

        // 펫 버리기에서 사용함
        public const uint szPetInvenIndex = szUInt8;

        // 몬스터 도감 인덱스 
        public const uint szMonsterCardIndex = szUInt16;

        // 채팅 채널 
        public const uint szChatChannel = szUInt16;
        public const uint szMercenaryBonusLeftSec = szUInt16;
        public const uint szEventType = szUInt32;


        /// TOKEN 정보 ////
        // Server code for user token
        public const uint szSecureToken = 16;
        // user token
        public const uint szSecureTokenAuth = 50;    // 32 * 4 / 3, Round_up(BASE64 인코딩하면 데이터 크기가 늘어남)

        // 채팅시 활용될 SendBufferSize (GRetChat_Noti::sendUID 활용)
        public const int MAX_CHAT_BUFFSER_SIZE = 64;
    }
}
