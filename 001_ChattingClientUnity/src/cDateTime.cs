/// <summary>
/// Date and time value split into a cDate and a cTime; every getter and setter passes straight
/// through to one of the two parts. GetDV/GetTV and SetDV/SetTV move each part as a single uint,
/// and SetDVTV sets both parts in one call. IsNull is true when either part is null. DateTimeString
/// joins the two strings with " : ", and SetDateTime returns true in every case.
/// </summary>
public class cDateTime {
    cDate m_Date = new cDate();
    cTime m_Time = new cTime();

    public cDateTime() { }

    public cDateTime(uint year, uint month, uint day, uint hour, uint minute, uint second, uint msec) {
        m_Date.SetDate(year, month, day);
        m_Time.SetTime(hour, minute, second, msec);
    }

    public uint GetDV() { return m_Date.GetDV(); }
    public uint GetTV() { return m_Time.GetTV(); }
    public void SetDV(uint nVal) { m_Date.SetDV(nVal); }
    public void SetTV(uint nVal) { m_Time.SetTV(nVal); }
    public void SetDVTV(uint nDV, uint nTV) { m_Date.SetDV(nDV); m_Time.SetTV(nTV); }
    public bool IsNull() { return m_Date.IsNull() || m_Time.IsNull(); }

    public cDate GetDate() { return m_Date; }
    public cTime GetTime() { return m_Time; }
    public void SetDate(cDate d) { m_Date = d; }
    public void SetTime(cTime t) { m_Time = t; }

    public bool SetDateTime(uint year, uint month, uint day,
        uint hour, uint minute, uint second, uint ms) {
        m_Date.SetDate(year, month, day);
        m_Time.SetTime(hour, minute, second, ms);
        return true;
    }

    public int Year() { return m_Date.Year(); }
    public int Month() { return m_Date.Month(); }
    public int Day() { return m_Date.Day(); }
    public int Hour() { return (int)m_Time.Hour(); }
    public int Minute() { return (int)m_Time.Minute(); }
    public int Second() { return (int)m_Time.Second(); }
    public int MilliSecond() { return (int)m_Time.MilliSecond(); }

    public string DateTimeString() {
        return m_Date.DateString() + " : " + m_Time.TimeString();
    }
}
