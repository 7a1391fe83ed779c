/// <summary>
/// Members before OpenShop count up from 0 to 16; adding one past 49 would collide with OpenShop.
/// </summary>
public enum AlramType
{
    SkillOpen = 0,
    Seizer,
    PetBattle,
    UnlimiedBattle,
    Unique,
    Pet,
    HeroTutorial,
    HeroRune,
    SeizerParty,
    SeizerPlunder,
    Mission,
    QuestFirstReward,
    SystemReward,
    NickName,
    Fail,
    UniqueUpgradeShortage,
    QuestLevelOpen,
    // 샵 열기 (Group)
    OpenShop = 50,
    // 부족 (Sub)
    Shortage = 100,
    // 침입 (Sub)
    Intrusion = 200,
    //안내 (GroupMask)
    Info = 1000, // Mask
    /// <summary>
    /// InfoBtn is 1001, one above the Info mask value.
    /// </summary>
    InfoBtn = AlramType.Info + 1,

    Default = 9999,
}
