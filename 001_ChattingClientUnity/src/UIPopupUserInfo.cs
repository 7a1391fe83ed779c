/*
 * Shows a buddy's info in a popup. Init passes the BuddyInfo to the shared DefaultUserInfo, writes
 * the rank index and fills the pet icons from the params list. OnDestroy forwards to Destory so
 * the snapshot download is released along with the popup.
 */
using UnityEngine;

/******************************************************************************
 * [ Desc ]         Popup to see the information of user. 
 * [ Creat ]        2013-12-02
******************************************************************************/
public class UIPopupUserInfo : MonoBehaviour {

    #region MemberVariable

    public DefaultUserInfo m_defaultInfo;

    public UILabel m_MaxWinStreakLabel; //최대 연승
    public UILabel m_TotalRankLabel;    // 전체 랭킹
	public PetIconInfo[] m_PetIcon = null;

    #endregion

    #region ProtocolFunction
    
    public void Init(BuddyInfo info, params object[] list)
    {
        m_defaultInfo.Initialize(info);
        m_TotalRankLabel.text = string.Format("{0}", info.RankIndex);

        InitPetIcon(list);

    }

    #endregion

    #region ...

    void OnDestroy()
    {
        m_defaultInfo.Destory();
    }

	/// <summary>
	/// The list needs at least as many entries as m_PetIcon, each a PetInfo. Otherwise the index or
	/// the cast throws.
	/// </summary>
	protected void InitPetIcon(params object[] list)
	{
        for (int i = 0; i < m_PetIcon.Length; ++i)
        {
            PetInfo info = (PetInfo)list[i];
            m_PetIcon[i].SetIcon(info);
		}
	}

    void OnClickBack()
    {
        WindowManager.Instance.FallBack();
    }


    #endregion
}
