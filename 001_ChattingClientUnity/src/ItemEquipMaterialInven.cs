/*
 * Shows a list supplied by the caller, with a separate material list, in the shared scroll view.
 * The count label compares that list's size with the user's inventory capacity.
 */
using UnityEngine;
using System.Collections.Generic;

public class ItemEquipMaterialInven : MonoBehaviour {
    public UILabel m_LabelInvenCount;
    public ItemEquipInvenScrollView m_EquipInvenScrollView;
    public GameObject TargetObj;
    private List<ItemInfo> m_listinven;

    void Awake() {
        // Overwrites the scroll view's message target unconditionally, even if one is already set.
        m_EquipInvenScrollView.m_MessageTargetObject = TargetObj;
    }



    public void OpenInven() {
        gameObject.SetActive(true);
    }

    public void CloseInven() {
        gameObject.SetActive(false);
    }

    /// <summary>
    /// Both lists are kept by reference, so later changes the caller makes to them appear on the
    /// next Initialize.
    /// </summary>
    public void SetInven(List<ItemInfo> listinven, List<ItemInfo> _MaterialList) {
        m_listinven = listinven;

        m_EquipInvenScrollView.ItemInven = m_listinven;
        m_EquipInvenScrollView.MaterialList = _MaterialList;


        m_EquipInvenScrollView.Initialize();

        // Counts only the supplied list, not the whole inventory, against total capacity.
        m_LabelInvenCount.text = string.Format("{0} : {1}/{2}", Table<InGameMessageTable, GameMessage>.GetProperty("Inven").text, m_EquipInvenScrollView.ItemInven.Count, cPacketManager.Instance.GetUserInfoResult().UserInfo2Inven.ItemInvenSize);
    }

    public void SortGrade() {

    }
}
