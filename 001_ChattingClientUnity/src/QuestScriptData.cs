/*
 * Holds one quest script entry's completion data, turning comma-separated success and fail object
 * lists and a satisfy value into integers as they are assigned. The full constructor routes
 * non-empty strings through the successobjName, failobjName and SatisfyName setters, so parsing
 * happens at construction. The default constructor leaves both lists null.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class QuestScriptData
{
    public QuestDoneType doneType;

    public List<int> m_successObjects;
    private string m_successStr;

    public List<int> m_failObjects;
    private string m_failStr;

    public int gradeIndex = 0;
    public int satisfyIndex;
    public string satisfyName = string.Empty;
    public int questindex;
    public int subjectIndex;
    public int compensationIndex;

    public QuestScriptData() { }
    public QuestScriptData(
        QuestDoneType type,
        string success, 
        string fail, 
        int grade, 
        int index, 
        string satisfy,
        int subjectindex,
        int compensationindex)
    {
        doneType = type;
        // Null or empty strings are skipped, so the matching list stays null rather than becoming
        // empty.
        if (!string.IsNullOrEmpty(success))
        {
            successobjName = success;
        }

        if (!string.IsNullOrEmpty(fail))
        {
            failobjName = fail;
        }
        gradeIndex = grade;
        questindex = index;

        if (!string.IsNullOrEmpty(satisfy))
        {
            SatisfyName = satisfy;
        }

        subjectIndex = subjectindex;
        compensationIndex = compensationindex;
    }

    public string successobjName
    {
        get
        {
            return m_successStr;
        }
        set
        {
            // Only the first assignment takes effect: once the list exists, later values are
            // ignored and m_successStr keeps the first string. For example, "3,7,12" yields [3, 7,
            // 12], and a non-numeric or blank token makes int.Parse throw.
            if (m_successObjects != null)
            {
                return;
            }

            m_successStr = value;
            m_successObjects = new List<int>();
            string[] buf = value.Split(',');// 문배열을 만들어
            foreach (string tok in buf)//토큰을 순서대로 검사하는 루프
            {
                m_successObjects.Add(int.Parse(tok));
            }
        }
    }

    public string failobjName
    {
        get
        {
            return m_failStr;
        }
        set
        {
            // Same one-time rule as successobjName: later assignments leave the first list and
            // string unchanged.
            if (m_failObjects != null)
            {
                return;
            }

            m_failStr = value;
            m_failObjects = new List<int>();
            string[] buf = value.Split(',');// 문배열을 만들어
            foreach (string tok in buf)//토큰을 순서대로 검사하는 루프
            {
                m_failObjects.Add(int.Parse(tok));
            }
        }
    }

    public string SatisfyName
    {
        get
        {
            return satisfyName;
        }
        set
        {
            satisfyName = value;
            // Expects a single integer such as "4"; a comma list like "1,2" makes int.Parse throw,
            // and satisfyName has already been assigned by then.
            satisfyIndex = int.Parse(value);
        }
    }

    /// <summary>
    /// Null or empty input returns 0. Tokens of 0 are skipped, and any -1 token returns -1 at once,
    /// ignoring later tokens.
    /// </summary>
    int GetParseSatisfy(string value)
    {
        if (string.IsNullOrEmpty(value))
        {
            return 0;
        }

        string[] buf = value.Split(',');
        int max = 0;
        foreach (string tok in buf)//토큰을 순서대로 검사하는 루프
        {
            int n = int.Parse(tok);

            if(n == 0)
            {
                continue;
            }

            if (n == -1)
            {
                return -1;
            }

            max &= ~(1 << n);
        }

        return max;
    }
}
