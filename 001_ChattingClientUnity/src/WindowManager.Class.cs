/*
 * Holds a UI object with its cameras, battle modes and tutorials. SetChildObject(GameObject)
 * caches and hides a child named "Object". SetChildObject(bool) later toggles that child and does
 * nothing when none was found. The TutorialList setter points each tutorial at m_GameObject.
 * SetTutorial hands matching tutorials to the caller once.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

/// <summary>
/// Table 리스트에서 Window에 필요한 정보를 테이블 클래스에 저장
/// </summary>
[Serializable]
public class ConditionUI
{
    private GameObject m_childObject;

    public GameObject m_GameObject;
    public List<UICamera> m_UICamera;
    public WorldManager.BattleMod[] m_Mod;
    private Tutorial[] m_tutorialList;
    public void SetChildObject(GameObject obj)
    {
        var hchild = obj.transform.FindChild("Object");
        if (hchild == null)
            return;

        m_childObject = hchild.gameObject;
        m_childObject.SetActive(false);
    }

    public void SetChildObject(bool enable)
    {
        if(m_childObject == null)
            return;
        m_childObject.SetActive(enable);
    }
    [Serializable]
    public delegate void InitDelegate(bool enable);
    [Serializable]
    public delegate void ReloadDelegate();
    public InitDelegate InitFunc;
    public ReloadDelegate ReloadFunc;
  
    public Tutorial[] TutorialList { set 
    {
        m_tutorialList = value;
        // The value must be non-null, because the loop runs over it directly.
        foreach(Tutorial item in m_tutorialList)
            item.TargetObject = m_GameObject;
    } }
    public WorldManager.BattleMod OldMod{get;set;}
    public void SetTutorial(ref List<Tutorial> list)
    {
        if (m_tutorialList == null || m_tutorialList.Length == 0)
            return;

        foreach (Tutorial item in m_tutorialList)
        {
            // Tutorials that pass the server check, and any not marked Real, are left out.
            if (NewTutorialManager.Instance.IsSeverCheck(item.m_SequnceGroup))
                continue;

            if (item.m_myRealTime.m_eRealTime != e_RealTime.Real)
                continue;

            list.Add(item);
        }
        // Cleared so that a second call adds nothing.
        m_tutorialList = null;
    }
}
