/*
 * Quest progress board: MakeInfo joins a prefix text with the text of each info entry (line
 * breaks, count/max counters, mm:ss countdowns) into the main label. It plays the Button animation
 * when that text changes. ClearQuestCondition starts a coroutine that shows a success message for
 * three seconds. The coroutine then shrinks the current quest text from a large scale down to the
 * main label's size before showing the main label again, and IsAnimPlay stays true meanwhile.
 * Entries stay in the list until ClearItem, so repeated MakeInfo calls render the same list again.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;

/// <summary>
/// One board entry: InfoText is appended to the label text and Done reports whether the entry is
/// complete.
/// </summary>
public abstract class infoBase
{
    public abstract string InfoText { get; }
    public abstract void CountOne();
    public abstract bool Done { get; }
}

public class InfoLine : infoBase
{
    /// <summary>
    /// Puts a line break between entries and never reports Done.
    /// </summary>
    private const string text = "\n";
    public override string InfoText
    {
        get { return text; }
    }

    public override bool Done
    {
        get { return false; }
    }

    public override void CountOne()
    {
    }
}

public class infoItem : infoBase
{
    public int count;
    public int max;

    public override string InfoText
    {
        get { 
            string ret = string.Format(" ({0}/{1})", count, max);
            return ret;
        }
    }

    public override bool Done
    {
        // Done only on exact equality, so a count that has gone past max reads as not done.
        get { return count == max; }
    }

    public override void CountOne()
    {
        count++;
    }
}

public class infoDefence : infoBase
{
    public int count;
    public int max;

    public override string InfoText
    {
        get { 
            string ret = string.Format(" ({0}/{1})", count, max);
            return ret;
        }
    }

    public override bool Done
    {
        get { return count == max; }
    }

    public override void CountOne()
    {
        count++;
    }
}


public class infoTime : infoBase
{
    private TimeSpan m_Time;
    
    public float timeleft;

    /// <summary>
    /// Registers with GameTimer on construction and unregisters only in the finalizer, so
    /// registration lasts until garbage collection runs it.
    /// </summary>
    public infoTime()
    {
        GameTimer.Instance.AddTimer(this);
    }

    ~infoTime()
    {
        GameTimer.Instance.RemoveTimer(this);
    }

    public override string InfoText
    {
        get
        {
            // Truncates to whole seconds and shows the TimeSpan's minutes and seconds inside an
            // orange colour tag. For example, timeleft 125.7 becomes 125 s, shown as 02:05. An
            // hour or more drops the hours part, so 3725 s also shows 02:05.
            m_Time = TimeSpan.FromSeconds((int)timeleft);           
            string ret = string.Format("[ff5b00]{0:D02}:{1:D02}[-]", m_Time.Minutes, m_Time.Seconds); 
            return ret;
        }
    }

    public override bool Done
    {
        // Anything below one second counts as done, which matches the 00:00 display.
        get { return timeleft < 1; }
    }

    public override void CountOne()
    {
        if (WorldManager.Instance.StopFight) return;
    }
}


public class infoBoard : MonoBehaviour
{
    private List<infoBase> infolist = new List<infoBase>();
    private bool m_isanimPlay = false;
    public bool IsAnimPlay
    {
        get { return m_isanimPlay; }
    }

    [SerializeField]
    private UILabel m_mainLabel = null;
    [SerializeField]
    private UILabel m_animLabel = null;
    [SerializeField]
    private UISprite m_sprite = null;

    private string text;

    public Color m_ClearBoardColor = new Color(0.4f, 0.4f, 0.4f, 0.5f);
    public Color m_ClearTextColor = new Color(1.0f, 0.0f, 0.0f, 1.0f);
    public Vector3 m_ClearTextScale = new Vector3(40, 40, 1);

    public Color m_NewQuestBoardColor = new Color(0.403921565f, 0.403921565f, 0.403921565f, 0.513725519f);
    public Color m_NewQuestTextColor = new Color(1.0f, 1.0f, 1.0f, 1.0f);
    public Vector3 m_NewQuestTextScale = new Vector3(100, 100, 1);

    public float m_TextScaleSpeed = 3.0f;

    public UILabel MainLabel
    {
        get { return m_mainLabel; }
    }

    public string Text
    {
        set { text = value; }
    }

    
    private void Awake()
    {
        // Starts with the static label showing and the animated label hidden.
        m_mainLabel.gameObject.SetActive(true);
        m_animLabel.gameObject.SetActive(false);
    }

    private void OnDestroy()
    {
        StopCoroutine("ClearQuestAnim");
    }

    public void ClearQuestCondition()
    {
        StartCoroutine(ClearQuestAnim());
    }

    IEnumerator ClearQuestAnim()
    {
        m_isanimPlay = true;
        m_mainLabel.gameObject.SetActive(false);
        m_animLabel.gameObject.SetActive(true);
        animation.Play("Button");

        m_sprite.color = m_ClearBoardColor;
        m_animLabel.color = m_ClearTextColor;
        m_animLabel.transform.localScale = m_ClearTextScale;

        // The success text comes from InGameMessageTable under the key QUESTPLAY_SUCCESS.
        m_animLabel.text = Table<InGameMessageTable, GameMessage>.GetProperty("QUESTPLAY_SUCCESS").text;

        yield return new WaitForSeconds(3.0f);
        animation.Play("Button");

        m_sprite.color = m_NewQuestBoardColor;
        m_animLabel.color = m_NewQuestTextColor;
        m_animLabel.transform.localScale = m_NewQuestTextScale;

        // The animated label now repeats the current quest text, starting at m_NewQuestTextScale.
        m_animLabel.text = m_mainLabel.text;

        // Shrinks by m_TextScaleSpeed every 0.1 s until the label is no larger than the main
        // label. For example, from 100 at speed 3 against a main scale of 40, step 20 reaches 40
        // after about 1.9 s, and then the labels swap back.
        while (true)
        {
            Vector3 scale = m_animLabel.transform.localScale;
            scale.x -= m_TextScaleSpeed;
            scale.y -= m_TextScaleSpeed;
            m_animLabel.transform.localScale = scale;

            if (scale.x > m_mainLabel.transform.localScale.x) 
                yield return new WaitForSeconds(0.1f);
            else
            {
                m_animLabel.gameObject.SetActive(false);
                m_mainLabel.gameObject.SetActive(true);
                m_isanimPlay = false;
                yield break;
            }
                
        }
    }

    public void ClearItem()
    {
        infolist.Clear();
    }

    public void AddInfo(infoBase item)
    {
        // Null entries are ignored.
        if (item == null) return;
        infolist.Add(item);
    }

   private delegate void MakeLabel();

    public void MakeInfo()
    {
        string str = text;

        foreach (infoBase info in infolist)
        {
            str += info.InfoText;
        }

        // The text is compared after assignment, so the Button animation plays only when the
        // visible text really changes. An empty result leaves the label as it was.
        string prev = m_mainLabel.text;

        if( str.Length > 0 ) {
            m_mainLabel.text = str.Substring(0, str.Length);
        }

        if( m_mainLabel.text != prev ) {
            animation.Play("Button");
        }
    }

}
