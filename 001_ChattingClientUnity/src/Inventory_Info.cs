using UnityEngine;

/// <summary>
/// Base for inventory panels; subclasses override DataInit and Init, and ItemType tags which shop
/// item kind a panel shows.
/// </summary>
public class Inventory_Info : MonoBehaviour {

    public enum ShopItemType
    {
        None    = -1,
        HP      = 0,    // 체력
        MP      = 1,    // 마나
        Att     = 2,    // 공격력
        Def     = 3,    // 방어력
        Acc     = 4,	// 명중
        Skin    = 5,    // 스킨
        Pet     = 6,    // 펫
        Activate= 7,    // 액티베이트
        Energy  = 8,    // 에너지
        Coin    = 9,    // 코인
        Gem     = 10,   // 젬
        OneShot = 11,   // 일회용품.
        /// <summary>
        /// Sentinel bound for range checks, not a real item type.
        /// </summary>
        Max     = 12,   // 예외 체크
    };
    /// <summary>
    /// Starts at None until a caller assigns a type.
    /// </summary>
    protected ShopItemType m_itemType = ShopItemType.None;
    public ShopItemType ItemType { get { return m_itemType; } set { m_itemType = value; } }

    public virtual void DataInit() { }

    public virtual void Init() {}
}
