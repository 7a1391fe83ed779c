/// <summary>
/// Alarm tab ids in separate number ranges: None 0 through OptionUI 17 count up in order, unique
/// gear starts at 103, shortages run 200 to 204, and SkillOpen and QuestLevelOpen take 208 and 209.
/// </summary>
public enum AlramTabType
{
    None = 0,
    PetLvMaster,
    PerformMission,
    DayMission,
    WeekMission,
    EventMission,
    LottyShop,
    FunctionlityShop,
    SeizerModeOpen,
    HeroTutorial,
    PetAdmin,
    HeroAdmin,
    SeizerPartyAdmin,
    TAB_PetBattleModeOpne,
    TAB_Unlimeted,
    SeizerPlunder,
    FirstReward,
    OptionUI,

    UniqueWeapon = 103,
    UniqueArmor,
    UniqueWing,
    UniqueProtect,
    // 플레이어 재화부족
    GemShortage = 200,
    GoldShortage,
    ActivityShortage,
    UniqueMaterialShortage,
    UniqueUpgradeShortage,



    SkillOpen = 208,
    QuestLevelOpen,

};
