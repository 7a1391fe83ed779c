using Json = JsonFx.Json;

/// <summary>
/// Push 알림 수신 설정을 위한 정보
/// </summary>
public class NMUsePush
{
    /// <summary>
    /// 알림아이콘정보
    /// 전체설정 : 0
    /// 주기설정 : 1~
    /// </summary>
    private int notificationID;

    /// <summary>
    /// 설정관리(true 사용, false 해제)
    /// </summary>
    private bool isUse;

    /// <summary>
    /// 기본 생성자
    /// </summary>
    public NMUsePush()
    {
        // Defaults to the whole-setting entry (ID 0) with notifications turned on.
        notificationID = 0;
        isUse = true;
    }

    /// <summary>
    /// 생성자
    /// </summary>
    /// <param name="notificationID">알림아이콘정보; 
    /// 전체설정 : 0, 
    /// 주기설정 : 1~</param>
    /// <param name="isUse">설정관리(true 사용, false 해제)</param>
    public NMUsePush(int notificationID, bool isUse)
    {
        // Both values are fixed once constructed; the class exposes only getters.
        this.notificationID = notificationID;
        this.isUse = isUse;
    }

    /// <summary>
    /// Debug
    /// </summary>
    /// <returns>값 스트링화 값</returns>
    public override string ToString()
    {
        return "[NMUsePush] notificationID(" + notificationID + "), isUse(" + isUse + ")";
    }
    /// <summary>
    /// 알림아이콘정보
    /// 전체설정 : 0
    /// 주기설정 : 1~
    /// </summary>
    public int NotificationID
    {
        get { return notificationID; }
    }

    /// <summary>
    /// 설정관리(true 사용, false 해제)
    /// </summary>
    public bool IsUse
    {
        get { return isUse; }
    }

}
