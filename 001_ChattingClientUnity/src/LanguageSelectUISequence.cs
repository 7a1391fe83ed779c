using UnityEngine;
#if UNITY_IPHONE
#endif

public class LanguageSelectUISequence : GameSeqence
{
    public GameObject changeLanguageBtn;

    // 선택한 언어로 선택박스에 설정해 주기 위해서.
    [HideInInspector]
    public GameObject oSelectLanguageHandler;

    void Awake()
    {
        UIIndex = 11;
    }

    void Start()
    {
        UILabel oUILabel = changeLanguageBtn.GetComponentInChildren<UILabel>();
        if (null != oUILabel)
        {
            CDNConfig.LanguageInfo languageInfo = PlatformHelper.GetCurrentLanguageInfoExceptTemp();
            oUILabel.text = PlatformHelper.GetDisplayLanguage(languageInfo.strLanguage, languageInfo.strCountry);
        }
    }

    void OnActivateWindow()
    {
        Initialize();
    }

    void Initialize()
    {
    }

    void OnDeactivateWindow()
    {
    }

    void OnBtnChanageLanguage()
    {
        UIModal modal = WindowManager.Instance.DoModal(ModalType.ModalType_SelectLanguage);
        UIModalSelectLanguage oModalList = modal.GetModalList<UIModalSelectLanguage>(ModalType.ModalType_SelectLanguage);

        if (null != oModalList)
        {
            oModalList.SetData(this.gameObject);
        }
    }

    void OnBtnApplyLanguage()
    {
        // 1. 버튼의 텍스트 불러오기.
        UILabel oUIlabel = changeLanguageBtn.GetComponentInChildren<UILabel>();
        if (null == oUIlabel)
            return;
        
        // 2. 핸들러에게 설정할 언어 보내기.
        if (null != oSelectLanguageHandler)
        {
            oSelectLanguageHandler.SendMessage("OnSelectedLanguageOK", oUIlabel.text, SendMessageOptions.DontRequireReceiver);
        }
    }

    void OnScrollviewSelectChanged(string strDisplayLanguage_)
    {
        if (false == string.IsNullOrEmpty(strDisplayLanguage_))
        {
            UILabel oUIlabel = changeLanguageBtn.GetComponentInChildren<UILabel>();
            if (null != oUIlabel)
            {
                oUIlabel.text = strDisplayLanguage_;
            }
        }
        // 스크롤뷰를 사용할 UI에서 종료되면서 FallBack 호출.
        WindowManager.Instance.FallBack();
    }
}
