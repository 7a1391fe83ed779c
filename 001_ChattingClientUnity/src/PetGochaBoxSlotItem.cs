/*
 * One gacha box entry. Awake spawns four pet icon objects at the given anchor points, and SetID
 * fills the title, price and pet names from one slot machine table row. A click reports the row ID
 * three levels up the hierarchy.
 */
using UnityEngine;
using System.Collections.Generic;

public class PetGochaBoxSlotItem : MonoBehaviour
{
    const int m_nMaxPosition = 4;

    public GameObject m_PetIconInfoPrefab;
    GameObject[] m_PetIconInfo;
    public GameObject[] m_IconPosition;

    private int m_nIndex;
    public UISprite m_Sprite_Grade;
    public UISprite m_Sprite_Gold;
    public UISprite m_Sprite_Gem;
    public UIButton m_Button_PetGocha;
    public UILabel m_Label_Price;
    public UILabel[] m_Label_PetName;
    public UILabel m_Label_DunjeonName;

    private Dictionary<string, string> BadgeItems;

    void Awake()
    {
        // Maps grade letters to their grade sprite names.
        BadgeItems = new Dictionary<string, string>();
        BadgeItems.Add("F", "Gf");
        BadgeItems.Add("E", "Ge");
        BadgeItems.Add("D", "Gd");
        BadgeItems.Add("C", "Gc");
        BadgeItems.Add("B", "Gb");
        BadgeItems.Add("A", "Ga");
        BadgeItems.Add("S", "Gs");
        BadgeItems.Add("SS", "Gss");
        BadgeItems.Add("SSS", "Gsss");
        BadgeItems.Add("SSSS", "Gssss");



        Vector3 vScale = new Vector3(1, 1, 1);
        m_PetIconInfo = new GameObject[m_nMaxPosition];

        // m_IconPosition and m_Label_PetName need at least four entries, because both are indexed
        // up to m_nMaxPosition - 1.
        for (int i = 0; i < m_nMaxPosition; i++)
        {
            m_PetIconInfo[i] = Instantiate(m_PetIconInfoPrefab, m_IconPosition[i].transform.position, m_IconPosition[i].transform.rotation) as GameObject;
            GameUtil.SetGameObjectLayer(m_PetIconInfo[i], gameObject.layer);

            m_PetIconInfo[i].transform.parent = transform;
            // The first icon is the featured pet at 0.7 scale, and the other three are member pets
            // at 0.6 scale.
            if (i == 0)
            {
                m_PetIconInfo[i].transform.localScale = vScale * 0.7f; // 대표 펫
            }
            else
            {
                m_PetIconInfo[i].transform.localScale = vScale * 0.6f; // 구성 펫
            }
        }
    }


    // Use this for initialization
    void Start()
    {
    }

    /// <summary>
    /// Both currency icons are hidden first, so only the currencies the row charges appear.
    /// </summary>
    public void SetID(int nID)
    {
        m_Sprite_Gem.gameObject.SetActive(false);
        m_Sprite_Gold.gameObject.SetActive(false);

        m_nIndex = nID;

        int[] nPetConfig = new int[m_nMaxPosition];
        nPetConfig[0] = Table<PetSlotMachineTable, SlotMachine>.GetProperty(m_nIndex).Slot1;
        nPetConfig[1] = Table<PetSlotMachineTable, SlotMachine>.GetProperty(m_nIndex).Slot2;
        nPetConfig[2] = Table<PetSlotMachineTable, SlotMachine>.GetProperty(m_nIndex).Slot3;
        nPetConfig[3] = Table<PetSlotMachineTable, SlotMachine>.GetProperty(m_nIndex).Slot4;

        m_Label_DunjeonName.text = Table<PetSlotMachineTable, SlotMachine>.GetProperty(m_nIndex).Title;

        

        // When a row has both a gem and a gold price, both icons show but the label ends up with
        // the gold amount, because it is written second.
        if (Table<PetSlotMachineTable, SlotMachine>.GetProperty(m_nIndex).Gem > 0)
        {
            m_Sprite_Gem.gameObject.SetActive(true);
            m_Label_Price.text = Table<PetSlotMachineTable, SlotMachine>.GetProperty(m_nIndex).Gem.ToString();
        }

        if (Table<PetSlotMachineTable, SlotMachine>.GetProperty(m_nIndex).Gold > 0)
        {
            m_Sprite_Gold.gameObject.SetActive(true);
            m_Label_Price.text = Table<PetSlotMachineTable, SlotMachine>.GetProperty(m_nIndex).Gold.ToString();
        }

        for (int i = 0; i < m_nMaxPosition; i++)
        {
            // Each of the four slot values is looked up as a character index to get that pet's
            // name.
            m_Label_PetName[i].text = Table<CharacterTable, CharacterProperty>.GetProperty(nPetConfig[i]).Name;
        }
    }

    void OnGochaButton()
    {
        // Sends the row ID to the great-grandparent transform, which must exist and receive
        // OnPetGochaButton.
        transform.parent.parent.parent.SendMessage("OnPetGochaButton", m_nIndex);
    }

    // Update is called once per frame
    void Update()
    {

    }
}
