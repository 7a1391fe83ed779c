/*
 * Shows one row in the upgrade list. SetItemValue fills the icon, the name with its enchant level,
 * a fixed gem cost and per-attribute gains from the item's master table entry. OnUpgrade sends the
 * item index to the panel passed in as m_MainPanel. m_ItemInfo must be set before SetItemValue
 * runs, since it reads Enchant.
 */
using UnityEngine;

public class UpgradeUISlotItemSeq : MonoBehaviour
{
	public ItemInfo m_ItemInfo;
    public int A;
    public int B;
	
	public UILabel m_ItemName;
	public UILabel m_ItemProperty;
	public UILabel m_NeedGemNumber;
	public UIButton m_UpgradeButton;
	public UISprite m_ItemIcon;
	
	public MasterItemsProperty m_MasterItemProperty;
	
	public GameObject m_MainPanel;       //메인 판넬 객체를 할당 받는다
	public int nInstanceID;
	
	/// <summary>
	/// Index 0 keeps its text, Awake replaces entries 1 to 7 with localized messages, and
	/// SetItemValue indexes this array by attribute value.
	/// </summary>
	private string[] m_attributeName = new string[] {"NONE","ATTACK","Defence","CRITICAL","AGILITY","HP","MP","MOVESPEED"};

    private void OnUpgrade(){
		
		m_MainPanel.SendMessage("OnEnchantItemSlotItemClick", m_ItemInfo.Index);
	}
    
	// Use this for initialization
	private void Awake()
	{
		m_attributeName[1] = Table<InGameMessageTable, GameMessage>.GetProperty("ATTACK").text;
		m_attributeName[2] = Table<InGameMessageTable, GameMessage>.GetProperty("DEFENCE").text;
		m_attributeName[3] = Table<InGameMessageTable, GameMessage>.GetProperty("CRITICAL").text;
		m_attributeName[4] = Table<InGameMessageTable, GameMessage>.GetProperty("AGILITY").text;
		m_attributeName[5] = Table<InGameMessageTable, GameMessage>.GetProperty("HP").text;
		m_attributeName[6] = Table<InGameMessageTable, GameMessage>.GetProperty("MP").text;
		m_attributeName[7] = Table<InGameMessageTable, GameMessage>.GetProperty("MOVESPEED").text;

	}
	
	private void Start()
	{
	}
	
	// Update is called once per frame
	private void Update()
	{
	}
	
	
	public void SetItemValue(GameObject EnchantItemObjA, uint index)
	{
		m_MainPanel = EnchantItemObjA;
			
		m_MasterItemProperty = Table<ItemMasterTable, MasterItemsProperty>.GetProperty(index);
			
        m_ItemIcon.spriteName = m_MasterItemProperty.Icon;
			
			
		int nEnchant = m_ItemInfo.Enchant;

		// An unenchanted item shows its plain name; otherwise NGUI color tags print the name in
		// white followed by a green plus and the level.
		if(nEnchant == 0) {	
			m_ItemName.text = m_MasterItemProperty.Name;		
		}
		else {
			
			m_ItemName.text = "[ffffff]" + m_MasterItemProperty.Name + " [00ff00]+ " + nEnchant.ToString();
			
		}
			
		m_NeedGemNumber.text = "10";
		
		//개선된 수치 (속성, 수치)
		m_ItemProperty.text = string.Empty;
		for (int i = (int)ItemAttribute_Type.AT_ATTACK; i < (int)ItemAttribute_Type.AT_MAX; i++) 
		{
			float nValue = (float)m_MasterItemProperty.GetAttributeNumber((ItemAttribute_Type)i);
			
			if(nValue == 0) { continue; }
			
			// Critical and dodge show the enchant level as a percent, while the others show value
			// times enchant over 100; for example, attack 200 at +3 shows 6, and 150 at +3 shows
			// 4.5 because the math is done in float.
			if(i == (int)ItemAttribute_Type.AT_CRITICAL || i == (int)ItemAttribute_Type.AT_DODGE ) {
				m_ItemProperty.text += string.Format("[ffffff]{0}. {1}[00ff00] + {2}%\n", m_attributeName[i], nValue, nEnchant);
			}
			else {
				m_ItemProperty.text += string.Format("[ffffff]{0}. {1}[00ff00] + {2}\n", m_attributeName[i], nValue, nValue * 1 * nEnchant / 100);
			}
			
		}
		
	}	
}
