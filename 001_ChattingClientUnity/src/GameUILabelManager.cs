/*
 * Keeps a key-to-label map of UILabels whose text matched a key in GameUILabelTable, so translated
 * strings can be applied again later. ImportLabelChild walks a hierarchy recursively, registers
 * each matching label under its key and replaces its text. ChangeLabelText later rewrites every
 * registered label from the table by key, and Change does this only when an IngamePlay object
 * exists.
 */
using UnityEngine;
using System.Collections.Generic;


public class GameUILabelManager : SingletonMonoBehaviour<GameUILabelManager> {

    public enum LabelLanguage : int {
		NONE = -1,
		KOREAN = 0,
		ENGLISH,
        SPANISH,
        FRENCH,
        GERMAN


    }
	
	public Dictionary<string, UILabel> mDicUILabelContainer = new Dictionary<string, UILabel>();

	private LabelLanguage mLanguage = LabelLanguage.NONE;

	public LabelLanguage Language {
		get {
			return mLanguage;
		}
		set {
			mLanguage = value;
		}
	}

    public void Change()
    {
        GameObject go_current = GameObject.Find("IngamePlay");


        if (go_current != null)
        {
           
            ChangeLabelText(go_current);
        }

    
    }


    public void LoadTable(LabelLanguage loadLanguage, bool bChange)
    {
        GameObject goIngameGui;
       

    }
  
    public void ChangeLabelText(GameObject parentObj)
	{
        // transform을 이용하여 text를 일일히 바꾸는 방식에서 벗어나서
        //DicUILabelContainer에 등록했던 라벨들에 대해서만 바로 접근하여 값을 바꾸어주도록 변경함
        foreach(KeyValuePair<string,UILabel> lbl in mDicUILabelContainer)
        {
            // The bool test on the label skips entries whose Unity object has been destroyed; keys
            // no longer in the table keep their current text.
            if(lbl.Value && GameUILabelTable.mTable.ContainsKey(lbl.Key))
            {
                lbl.Value.text = GameUILabelTable.mTable[lbl.Key];
            }
        }
	}

    public bool IsLoadTable()
    {
        if (GameUILabelTable.m_Table == null)
        {
            return false;
        }

        return true;
    }

	public int ImportLabelChild(GameObject parentObj)
	{

        if (!Table<GrobalVariableTable, GrobalVariableProperty>.IsTableLoaded)
        {
            return 0;
        }
		if(!Table<GameUILabelTable, LabelProperty>.IsTableLoaded)
		{
			return 0;
		}

        // A zero ADJUST_TRANSLATION value turns the whole import off, just like an unloaded table.
        if (GrobalVariableTable.GetGrobalVariable(GrobalVariableTable.ValueType.ADJUST_TRANSLATION) == 0.0f)
		{
            
			return 0;
		}

		int count = 0;
		// Only the children are checked, never parentObj itself.
		foreach(Transform t in parentObj.transform)
		{
			UILabel label = t.GetComponent<UILabel>();
			if( label != null && GameUILabelTable.mTable.ContainsKey( label.text ) )
			{
                // The key is the label's text before translation, and a later label with the same
                // key replaces the earlier one.
                if (!mDicUILabelContainer.ContainsKey(label.text))
                {
                    mDicUILabelContainer.Add(label.text, label);
                }
                else
                {
                    mDicUILabelContainer[label.text] = label;
                }

				// After this the label's text no longer matches its key, so the key stored above
				// is what ChangeLabelText depends on later.
				label.text = GameUILabelTable.mTable[label.text];
				
				count++;
			}
				
			// Recursion adds the descendants' matches; for example, one matching child whose own
			// child also matches gives a count of 2.
			if(t.childCount > 0)
			{
				count += ImportLabelChild( t.gameObject );
			}
		}
		
		return count;
	}
}
