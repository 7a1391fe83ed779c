/*
 * Shows eight resource counts as text and gauges against one shared cap, and toggles a description
 * popup over the grid when a button is clicked. OnActivateWindow rebuilds a fixed order list and
 * hides the popup, then Init fills the UI arrays by position in that order, so each array needs at
 * least eight entries. The counts come from the active game state, cast once and cached. Each
 * button wrapper passes an index from 0 to 7, and that index picks both the message key and the
 * popup's place in a grid of two columns by four rows.
 */
using UnityEngine;
using System.Collections.Generic;

public class SeizerProductionSequence : GameSeqence
{
    public UILabel[] m_resourceName;
    public UILabel[] m_resourceLabel;
    public UISlider[] m_Gauge;
    public GameObject m_DescObj;
    public UISprite m_DescBG;
    public UILabel m_DescLabel;

    SeizerProductionState m_productionState = null;
    /// <summary>
    /// Casts MyGameState on the first read and caches the result, so every later read uses that
    /// first state object.
    /// </summary>
    Dictionary<SEIZER_RESOURCE_TYPE, int> ResourceList
    {
        get
        {
            if (m_productionState == null)
                m_productionState = MyGameState as SeizerProductionState;
            return m_productionState.ResourceList;
        }
    }

    /// <summary>
    /// Position n sets which resource fills name label n, count label n and gauge n, and it matches
    /// the index passed by button n+1.
    /// </summary>
    private List<SEIZER_RESOURCE_TYPE> m_orderList = new List<SEIZER_RESOURCE_TYPE>();

    private void Reset()
    {
        m_orderList.Clear();
        m_orderList.Add(SEIZER_RESOURCE_TYPE.FIRE_BREATH);
        m_orderList.Add(SEIZER_RESOURCE_TYPE.GROUND_BREATH);
        m_orderList.Add(SEIZER_RESOURCE_TYPE.WATER_BREATH);
        m_orderList.Add(SEIZER_RESOURCE_TYPE.MOON_BREATH);
        m_orderList.Add(SEIZER_RESOURCE_TYPE.WEAPON_SKILLBOOK);
        m_orderList.Add(SEIZER_RESOURCE_TYPE.GUARD_SKILLBOOK);
        m_orderList.Add(SEIZER_RESOURCE_TYPE.WING_SKILLBOOK);
        m_orderList.Add(SEIZER_RESOURCE_TYPE.Rune);

        // Hides the popup so each activation starts with it closed.
        m_DescObj.SetActive(false);
    }

    private void InitData()
    {
        Reset();
    }

    void OnActivateWindow()
    {
        InitData();
        Init();
    }

    void Init()
    {
        int nIndex = 0;
        // One cap from the global table applies to all eight resources.
        int nMax = (int)GrobalVariableTable.GetGrobalVariable(GrobalVariableTable.ValueType.UNIQUE_MATERIAL_ITEM_MAX);
        foreach (SEIZER_RESOURCE_TYPE item in m_orderList)
        {
            m_resourceName[nIndex].text = SingletonMonoBehaviour<SeizerManager>.Instance.GetResourceName(item);
            // A resource with no entry shows as 0 of the cap with an empty gauge.
            if (!ResourceList.ContainsKey(item))
            {
                m_resourceLabel[nIndex].text = string.Format("{0} / {1}", 0, nMax);
                m_Gauge[nIndex].value = 0;
            }
            else
            {
                if (ResourceList[item] >= nMax)
                {
                    // At or above the cap, the label shows the cap message formatted with nMax,
                    // and the gauge foreground turns orange.
                    m_resourceLabel[nIndex].text = string.Format(Table<InGameMessageTable, GameMessage>.GetProperty("SEIZER_MAX_RESOURCE").text, nMax);
                    m_Gauge[nIndex].foregroundWidget.color = new Color(246.0f / 255.0f, 110.0f / 255.0f, 000.0f / 255.0f, 255.0f / 255.0f);
                }
                else
                {
                    m_resourceLabel[nIndex].text = string.Format("{0} / {1}", ResourceList[item], nMax);
                }
                // The gauge value is count divided by cap: 30 of 100 gives 0.3, and a count over
                // the cap gives a value above 1.
                m_Gauge[nIndex].value = ((float)ResourceList[item] / (float)nMax);
            }
            nIndex++;
           
        }    
    }

    void OnBtnClick(GameObject obj, int nIndex)
    {
        // Any button closes an open popup, whichever button opened it, so a second click is needed
        // to show another description.
        if (m_DescObj.activeInHierarchy)
        {
            m_DescObj.SetActive(false);
        }
        else
        {
            m_DescObj.SetActive(true);

            switch(nIndex)
            {
                case 0:
                    m_DescLabel.text = Table<InGameMessageTable, GameMessage>.GetProperty("SEIZER_PRODUCTION_FIRE").text;
                    break;
                case 1:
                    m_DescLabel.text = Table<InGameMessageTable, GameMessage>.GetProperty("SEIZER_PRODUCTION_GROUND").text;
                    break;
                case 2:
                    m_DescLabel.text = Table<InGameMessageTable, GameMessage>.GetProperty("SEIZER_PRODUCTION_WATER").text;
                    break;
                case 3:
                    m_DescLabel.text = Table<InGameMessageTable, GameMessage>.GetProperty("SEIZER_PRODUCTION_MOON").text;
                    break;
                case 4:
                    m_DescLabel.text = Table<InGameMessageTable, GameMessage>.GetProperty("SEIZER_PRODUCTION_WEAPON").text;
                    break;
                case 5:
                    m_DescLabel.text = Table<InGameMessageTable, GameMessage>.GetProperty("SEIZER_PRODUCTION_DEFENCE").text;
                    break;
                case 6:
                    m_DescLabel.text = Table<InGameMessageTable, GameMessage>.GetProperty("SEIZER_PRODUCTION_WING").text;
                    break;
                case 7:
                    m_DescLabel.text = Table<InGameMessageTable, GameMessage>.GetProperty("SEIZER_PRODUCTION_RUNE").text;
                    break;
            }
            // Sizes the background to the label's text plus 70 units in each direction.
            m_DescBG.width = (int)m_DescLabel.localSize.x + 70;
            m_DescBG.height = (int)m_DescLabel.localSize.y + 70;

            Vector3 pos = Vector3.zero;
            // Integer division picks the column and the remainder picks the row: index 5 gives x =
            // -185 + 1*300 = 115 and y = 80 - 1*85 = -5.
            pos.x = -185 + (nIndex / 4) * 300;
            pos.y = 80 - (nIndex % 4) * 85;


            m_DescObj.transform.localPosition = pos;

        }    
        
    }

    void OnBtnClick1(GameObject obj)
    {
        OnBtnClick(obj, 0);
    }

    void OnBtnClick2(GameObject obj)
    {
        OnBtnClick(obj, 1);
    }

    void OnBtnClick3(GameObject obj)
    {
        OnBtnClick(obj, 2);
    }

    void OnBtnClick4(GameObject obj)
    {
        OnBtnClick(obj, 3);
    }

    void OnBtnClick5(GameObject obj)
    {
        OnBtnClick(obj, 4);
    }

    void OnBtnClick6(GameObject obj)
    {
        OnBtnClick(obj, 5);
    }

    void OnBtnClick7(GameObject obj)
    {
        OnBtnClick(obj, 6);
    }

    void OnBtnClick8(GameObject obj)
    {
        OnBtnClick(obj, 7);
    }
}
