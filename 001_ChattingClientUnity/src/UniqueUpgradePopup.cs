using UnityEngine;
using System.Collections;
using System.Collections.Generic;

/*===========================================================
* Description : 신규 유니크 승급 팝업
* Descripton  : 유니크장비가  추가되며 새로 생성된 클래스.
* Date        : 2014.09.15
* Modify Date :
* Remark      :
============================================================*/
public class UniqueUpgradePopup : MonoBehaviour {
    //upgrade와 autoupgrade 둘중 하나를 누를때 필요한 재료가 없어 보충해야 할 경우 출력될 문구 데이터
    const string strShortageColor = "[ff6900]";    //오렌지계열
    const string strEnableColor = "[00FF00]";      //녹색
    //전체 장비 승급 레벨
    public const int GorwthCount = 1000;

    //유니크 레벨업시 참조해야 하는 UniqueAdmin
    public UniqueAdmin m_UniqueAdmin;
    //팝업 오브젝트
    public GameObject m_MyObj;
    //필요한 재료 아이템
    public UILabel m_LabelNeedMaterial;
    //필요한 골드
    public UILabel m_LabelNeedGold;
    //유니크 승급 게이지
    public UISlider m_SliderUniqueExp;
    //타겟
    public CharacterDataInfo m_ChaInfo;
    //현재 승급 단계의 경험치 정보
    public UniqueItemExpProperty m_CurrentExpProperty;
    //현재 유니크 타입
    public e_ItemType m_UniqueType;
    //게이지 옆에 출력되는 텍스쳐 퍼센트 + 승급 번호
    public UILabel m_LabelPercent;
    //getExp을 통해 얻은 스탭 텍스쳐
    public GameObject m_ImageNum;
    //업그레이드 버튼 문구
    public UILabel m_LabelBtnUpgrde;
    //업그레이드에 필요한 재료의 아이콘 이미지
    public UISprite m_SpriteMaterialIcon;
    float TotalSliderValue;
    float m_OldExp;
    //아이콘
    public UniqueIconBack m_UinqieIcon;
    //타겟이 되는 부모 오브젝트
    public GameObject TargetObj;
    //현재 승급 단계의 아이템 정보
    public ItemProperty m_CurentItemProperty;
    public GameObject m_LevelUpClone;
    public GameObject m_NumberClone;
    float DeltaTime = 0.01f;
    public string m_GaugeUpSound = string.Empty;
    public string m_EnchantUpSound = string.Empty;
    /// <summary>
    /// Registers this popup's labels with the label manager once, when the object first starts.
    /// </summary>
    public void Start() {
        SingletonMonoBehaviour<GameUILabelManager>.Instance.ImportLabelChild(this.gameObject);
    }
    /// <summary>
    /// 화면에 출력될 정보를 해당 승급 타입에 입각해 초기화합니다.
    /// </summary>
    /// <param name="uniquetype">e_ItemType</param>
    public void SetUI(e_ItemType uniquetype) {
        // The admin is fetched again on every call, so a new TargetObj takes effect the next time
        // SetUI runs.
        m_UniqueAdmin = this.TargetObj.GetComponent<UniqueAdmin>();
        m_MyObj.SetActive(true);
        CharacterAdmin chaAdmin = m_UniqueAdmin.m_InventorySequence.m_Tabs[0] as CharacterAdmin;
        CharacterDataInfo srcdata = null;
        PKT_GetUserInfoResult user = cPacketManager.Instance.GetUserInfoResult();
        // With no character selected in the first tab, the leader character is the target.
        if(chaAdmin.characterproperty == null)
        {
            srcdata = user.GetLeaderCharacterDataInfo();
        }
        else
        {
            srcdata = user.GetCharacterDataInfo(chaAdmin.characterproperty);
        }
        //현재스탭
        m_ChaInfo = srcdata;
        m_UniqueType = uniquetype;
        // Every later lookup keys off this step: the current item, the next item and the exp row.
        int CurStep = srcdata.GetUniqueRealStep(uniquetype);
        //최대값 승급 검사
        m_CurentItemProperty = ItemTable.GetProperty(CurStep, uniquetype, (int)srcdata.Index);

        //현재 스탭보다 하나 더 보여준다
        int OpenStep = CurStep + 1;
        // A null here means there is no next step. The method stops before setting the icon,
        // material or gauge, so those keep the values from the previous call.
        ItemProperty prop = ItemTable.GetProperty(OpenStep, uniquetype, (int)srcdata.Index);

        if (prop == null)
        {
            return;
        }

        //유니크 장비 수치
        m_UinqieIcon.Init(prop, true);

        //가져가 되는 경험치.
        m_CurrentExpProperty = UniqueItemExpTable.GetProperty((int)m_UniqueType, CurStep);

        // The material row comes from the current step's exp row. The button text and count label
        // are only set when it exists.
        UniqueMaterialProperty UMProp = Table<UniqueMaterialTable, UniqueMaterialProperty>.GetProperty(m_CurrentExpProperty.MaterialItemIndex);
        if (UMProp == null)
        {
            return;
        }
        //사용되어질 재료의 아이콘
        m_SpriteMaterialIcon.spriteName = UMProp.Icon_Name;

        m_LabelBtnUpgrde.text =
            string.Format("{0}",
            Table<InGameMessageTable, GameMessage>.GetProperty("ENCHANT").text);

        string StrMaterialCount = string.Empty;
        // This finds the material by unique type and material type only. IsShortageMaterial
        // matches by the exp row's item index, so the count shown and the colour can come from
        // different records.
        MaterialItemInfo MatInfo = user.MaterialItemInven.Find(rx => rx.GetMaterialProperty().UniqueType == (int)m_UniqueType && rx.GetMaterialProperty().MaterialType == (int)UniqueMaterialType.Upgrade);
        int MatCount = 0;
        if(MatInfo == null)
        {
            MatCount = 0;
        }
        else
        {
            MatCount = MatInfo.Count;
        }

        string CurCountString =
            string.Format("{0}", MatCount);

        // Orange means one upgrade's worth of material is missing, green means it is enough.
        if (IsShortageMaterial(1))
            StrMaterialCount = string.Format("{0}{1}", strShortageColor, CurCountString);
        else
            StrMaterialCount = string.Format("{0}{1}", strEnableColor, CurCountString);

        m_LabelNeedMaterial.text = StrMaterialCount;


        // Example: with 30 exp and NextLevelExp 120, the gauge starts at 0.25 and the label reads
        // "30/120".
        m_SliderUniqueExp.value = (float)srcdata.GetUniqueExp(uniquetype) / (float)m_CurrentExpProperty.NextLevelExp;
        m_LabelPercent.text = string.Format("{0}/{1}", srcdata.GetUniqueExp(uniquetype), m_CurrentExpProperty.NextLevelExp);
    }

    public void ClosePopup() {
        m_MyObj.SetActive(false);
    }

    /// <summary>
    /// Gold needed is UpgradeCount times UpgradeGold for the current step. With no exp row, this
    /// counts as a shortage.
    /// </summary>
    bool IsShortageGold(int UpgradeCount) {
        PKT_GetUserInfoResult userinfo = cPacketManager.Instance.GetUserInfoResult();
        UniqueItemExpProperty ExpProperty = UniqueItemExpTable.GetProperty((int)m_UniqueType, m_ChaInfo.GetUniqueRealStep(m_UniqueType));
        if (ExpProperty == null)
            return true;
        int NeedGold = UpgradeCount * ExpProperty.UpgradeGold;
        if (userinfo.Gold < NeedGold)
        {
            return true;
        }
        else
        {
            return false;
        }
    }
    /// <summary>
    /// A missing exp row or a missing material record both count as a shortage. The amount needed
    /// scales with UpgradeCount.
    /// </summary>
    bool IsShortageMaterial(int UpgradeCount) {
        PKT_GetUserInfoResult userinfo = cPacketManager.Instance.GetUserInfoResult();
        UniqueItemExpProperty ExpProperty = UniqueItemExpTable.GetProperty((int)m_UniqueType, m_ChaInfo.GetUniqueRealStep(m_UniqueType));
        if (ExpProperty == null)
            return true;
        MaterialItemInfo matInfo = userinfo.MaterialItemInven.Find(rx => rx.Index == ExpProperty.MaterialItemIndex);
        if (matInfo == null)
            return true;
        int NeedMatCount = ExpProperty.MaterialItemCount * UpgradeCount;

        if (matInfo.Count < NeedMatCount)
        {
            return true;
        }
        else
        {
            return false;
        }
    }
    /// <summary>
    /// 업그레이드 버튼 눌렀을 때 작동하는 함수
    /// 사용되어질 재료가 없을 경우 출력되는 창에 출력되는 정보 설정
    /// 승급 레벨 변수로 아이템 업그레이드 패킷 발송.
    /// </summary>
    void OnClickUpgrade() {
        int curstep = m_ChaInfo.GetUniqueRealStep(m_UniqueType);
        //승급 단계가 0인 경우
        if (curstep == 0)
        {
            // Step 0 cannot be upgraded, so a message is shown and nothing is sent.
            WindowManager.Instance.MessageBox(
                Table<InGameMessageTable, GameMessage>.GetProperty("UNIQUE_LV_SHORTAGE").text);
            return;
        }

        if (IsShortageMaterial(1))
        {
            OnMaterialShortagePopup();
            return;
        }
        // Only one upgrade is requested. Only the material is checked here, not gold.
        cLinkManager.Instance.SendUpgradeUniqueItem(m_ChaInfo.CharacterUID, m_ChaInfo.GetUniqueID(m_UniqueType), 1);
    }
    /// <summary>
    /// 자동 업그레이드 버튼 눌렀을 때 작동하는 함수
    /// 사용되어질 재료가 없을 경우 출력되는 창에 출력되는 정보 설정
    /// 승급 레벨 변수로 아이템 업그레이드 패킷 발송.
    /// </summary>
    void OnClickAutoUpgrade() {
        int curstep = m_ChaInfo.GetUniqueRealStep(m_UniqueType);
        //승급 단계가 0인 경우
        if (curstep == 0)
        {
            WindowManager.Instance.MessageBox(
                Table<InGameMessageTable, GameMessage>.GetProperty("UNIQUE_LV_SHORTAGE").text);
            return;
        }

        if (IsShortageMaterial(1))
        {
            OnMaterialShortagePopup();
            return;
        }
        // RequireReceiver makes Unity log an error if TargetObj has no
        // OnClickUniqueAutoUpgradePopup handler.
        TargetObj.SendMessage("OnClickUniqueAutoUpgradePopup", this, SendMessageOptions.RequireReceiver);
    }
    /// <summary>
    /// 승급에 필요한 유니크 재료 부족시 출력되는 팝업 창입니다.
    /// 리턴하기 전에 해당 재료를 얻을수 있는 곳으로 안내합니다.
    /// </summary>
    void OnMaterialShortagePopup() {
        //NPC알림 팝업
        AlramNpcPopup alaram = WindowManager.Instance.Modalbase.GetModalList<AlramNpcPopup>(ModalType.ModalType_NpcAlram);
        // When the NPC modal is not registered, nothing is shown at all.
        if (alaram == null)
            return;

        WindowManager.Instance.DoModal(ModalType.ModalType_NpcAlram);
        AlramNpcInfo info = new AlramNpcInfo();
        // Property is null when no row of this type exists, and it is passed on unchanged.
        info.Property = Table<AlramNpcTable, AlramNpcProperty>.TableList.Find(rx => rx.Type == (int)AlramType.UniqueUpgradeShortage);
        info.Type = (int)AlramType.UniqueUpgradeShortage;						//유니크 업그레이드시 설명하는 아이템 타입
        info.m_AddInfo = m_UniqueType;
        alaram.SetAlramNcpProperty(info, GotoSeizer);   // 이동창 올림
    }
    /// <summary>
    /// 재료를 얻을 수 있는 사냥터로 이동하는 함수
    /// </summary>
    void GotoSeizer() {
        //사냥터 이동
        IngamePlay.Instance.GotoSeizerMainState();
    }

    /// <summary>
    /// Runs after the upgrade result arrives. SetFinalValue must run before
    /// StartExpSliderAnimation, because GotoExp consumes TotalSliderValue.
    /// </summary>
    public void ExpLvResult() {
        SetNeedMaterial();
        SetAddNumImage();
        CreateGageUpEffect();
        SetFinalValue();
        StartExpSliderAnimation();
    }
    /// <summary>
    /// 결과로 반환된 경험치를 화면에 표시하기 위해 수치를 ImageNumber로 변환
    /// </summary>
    public void SetAddNumImage() {
        //각 유니크 장비별 레벨에 따른 경험치 테이블의 경험치.
        PKT_UpgradeUniqueItemResult result = (PKT_UpgradeUniqueItemResult)cPacketManager.Instance.Allocate((ushort)ePacketID.PKT_UpgradeUniqueItemResult);
        // The result packet is read from the manager's allocated instance for this protocol, not
        // from a parameter.
        uint AddExp = (uint)result.AddExp;
        ImageUINumber imgNum = ImageUINumber.GetDynamicPontImageUINumber(this.m_ImageNum.transform.parent.gameObject, this.m_ImageNum.transform, AddExp);
        // The number image is drawn at twice its normal size.
        imgNum.gameObject.transform.localScale = new Vector3(2f, 2f, 2f);
    }
    /// <summary>
    /// 레벨업 확인을 위한 임시 슬라이더 변화 제어 함수.
    /// </summary>
    public void SetFinalValue() {
        //최종값을 산출할떄에는 서버에서 올새 슬라이더의 변화는 100%에서 멈춰야 정상입니다.

        
        m_OldExp = 0.0f;
        // These are reset first, so a result with no usable data starts the animation from zero.
        TotalSliderValue = 0.0f;
        //초과한 승급단계의 슬라이더 퍼센트 카운트.
        float AddUpgrade = 0.0f;

        //현재 진행중인 단계의 슬라이더 퍼센테이트.
        float CurUpPercent = 0.0f;

        PKT_UpgradeUniqueItemResult result = (PKT_UpgradeUniqueItemResult)cPacketManager.Instance.Allocate((ushort)ePacketID.PKT_UpgradeUniqueItemResult);
        int OldStep = result.CurrentExpLvInfo.Step;
        //현재 경험치는 어려번 올랐지만 표기되는 승급 레벨은 증가하지 않을 수 있으므로
        //예외처리를 위해 별도의 변수로 처리

        //결과 패킷으로 넘어온 경험치를 저장합니다.
        m_OldExp = result.CurrentExpLvInfo.Exp;

        //현재 승급 단계
        int CurExpLv = m_ChaInfo.GetUniqueRealStep(m_UniqueType);
        //현재 경험치
        int CurExp = m_ChaInfo.GetUniqueExp(m_UniqueType);

        UniqueItemExpProperty CurExpProps = UniqueItemExpTable.GetProperty((int)m_UniqueType, OldStep);
        // A higher step now than the one in the packet means at least one level-up happened.
        if (CurExpLv > OldStep)
        {
            //경험치가 서버로부터 받은 전 결과보다 높다.(승급함)
            AddUpgrade = (float)CurExpLv - (float)OldStep;

            

            // This looks up the same row as before, so CurExpProps still refers to OldStep when
            // the percentage is worked out.
            CurExpProps = UniqueItemExpTable.GetProperty((int)m_UniqueType, OldStep);
            //받아온 경험이 승급단계 연산됨으로 현재 단계로 돌아가는 것하기 위해.
            if (CurExpProps != null)
            {
                //현재 승급단계의 경험치 퍼센티지.
                CurUpPercent = (CurExpProps.NextLevelExp - m_OldExp) / CurExpProps.NextLevelExp;
            }

            // The row fetched here is not used afterwards.
            CurExpProps = UniqueItemExpTable.GetProperty((int)m_UniqueType, CurExpLv);
            //현재단계 + 경험치* 계속 강화
            TotalSliderValue = AddUpgrade + CurUpPercent + CurExp;
        }
        else
        {
            //승급하지 않았음으로 현재 복귀하는 단계를 구해야 한다
            TotalSliderValue = (float)(CurExp - m_OldExp) / CurExpProps.NextLevelExp;
        }
    }

    /// <summary>
    /// UI camera input stays off until GotoExp ends or ReSetUI runs. Stopping first keeps two gauge
    /// animations from running at once.
    /// </summary>
    void StartExpSliderAnimation() {
        m_UniqueAdmin.m_InventorySequence.UICameraEnable(false);
        StopCoroutine("GotoExp");
        StartCoroutine("GotoExp");
    }
    void SetNeedMaterial() {
        PKT_GetUserInfoResult user = cPacketManager.Instance.GetUserInfoResult();
        MaterialItemInfo MatInfo = user.MaterialItemInven.Find(rx => rx.GetMaterialProperty().UniqueType == (int)m_UniqueType && rx.GetMaterialProperty().MaterialType == (int)UniqueMaterialType.Upgrade);
        int MatCount = 0;
        if(MatInfo == null)
        {
            MatCount = 0;
        }
        else
        {
            MatCount = MatInfo.Count;
        }
        string StrMaterialCount = string.Empty;
        string CurCountString =
            string.Format("{0}", MatCount);

        if (IsShortageMaterial(1))
            StrMaterialCount = string.Format("{0}{1}", strShortageColor, CurCountString);
        else
            StrMaterialCount = string.Format("{0}{1}", strEnableColor, CurCountString);

        m_LabelNeedMaterial.text = StrMaterialCount;
    }
    /// <summary>
    /// The gauge rises 0.01 every 0.01 s until TotalSliderValue runs out. Example: 0.25 takes about
    /// 26 ticks, because the loop also runs once at 0.
    /// </summary>
    IEnumerator GotoExp() {
        yield return new WaitForSeconds(DeltaTime);
        while (TotalSliderValue >= 0.0f)
        {
            SoundManager.Instance.GageSound(m_GaugeUpSound);
            // The last step adds only what remains, so the gauge does not overshoot the target.
            if (TotalSliderValue < DeltaTime)
                m_SliderUniqueExp.value += TotalSliderValue;
            else
                m_SliderUniqueExp.value += DeltaTime;

            TotalSliderValue -= DeltaTime;

            m_LabelPercent.text = string.Format("{0}/{1}", (int)(m_SliderUniqueExp.value * m_CurrentExpProperty.NextLevelExp), m_CurrentExpProperty.NextLevelExp);

            // When the gauge is full, this counts as a level-up. The coroutine ends here, and
            // ReSetUI brings back the camera and closes the popup.
            if (m_SliderUniqueExp.value >= 1f)
            {
                CreateLevelUpEffect();
                StartCoroutine(ReSetUI(1f));
                yield break;
            }
            //1% 씩 처리해야 하니 경로 시간동안 대기
            yield return new WaitForSeconds(DeltaTime);
        }

        // This is reached only without a level-up, and the label snaps to the exp the server
        // reported.
        m_UniqueAdmin.m_InventorySequence.UICameraEnable(true);
        SoundManager.Instance.StopSound(m_GaugeUpSound);
        //마지막 지점은 무조건 패킷의 결과을 출력 해줘야함.
        m_LabelPercent.text = string.Format("{0}/{1}", m_ChaInfo.GetUniqueExp(m_UniqueType), m_CurrentExpProperty.NextLevelExp);
    }
    /// <summary>
    /// 레벨업돼는 시점(승급이 발생되는 슬라이더 100지점에서) 레벨업이펙트 출력
    /// </summary>
    void CreateLevelUpEffect() {
        SoundManager.Instance.StopSound(m_GaugeUpSound);
        m_LevelUpClone =
            GameObjGenerator.Instance.GenerateUniqueLevelupSprite(this.gameObject, 0f);
    }

    void EffectDestroy() {
        if (m_LevelUpClone != null)
            Destroy(m_LevelUpClone);
    }

    void CreateGageUpEffect() {
        m_NumberClone =
            GameObjGenerator.Instance.GenerateEffect("FX_Item_GrowingUp_01", Vector3.zero, Vector3.zero);
        if (m_NumberClone == null)
            return;

        m_NumberClone.transform.parent = m_ImageNum.transform;
        m_NumberClone.transform.localPosition = Vector3.zero;
        m_NumberClone.transform.localScale = Vector3.one;
        GameObjGenerator.Instance.SetParticleRender(m_NumberClone);

        ParticleSystem[] Particles = m_NumberClone.GetComponentsInChildren<ParticleSystem>(true);
        foreach (ParticleSystem prt in Particles)
        {
            // Halves the particle size to fit the number image.
            prt.startSize *= 0.5f;
        }
    }

    void LevelEffectDestroy() {
        if (m_LevelUpClone != null)
            Destroy(m_LevelUpClone);
    }

    void NumberImageEffect() {
        if (m_NumberClone != null)
            Destroy(m_NumberClone);
    }

    /// <summary>
    /// Removes any effect clones left behind if the popup is destroyed in the middle of the
    /// animation.
    /// </summary>
    void OnDestroy() {
        LevelEffectDestroy();
        NumberImageEffect();
    }

    /// <summary>
    /// Any type not listed here falls back to the weapon shop number.
    /// </summary>
    public int GetShopNumber(e_ItemType type) {
        if (type == e_ItemType.ITEMTYPE_UNIQUE_WEAPON)
            return 505;
        else if (type == e_ItemType.ITEMTYPE_UNIQUE_ARMOR)
            return 506;
        else if (type == e_ItemType.ITEMTYPE_UNIQUE_PROTECT)
            return 507;
        else if (type == e_ItemType.ITEMTYPE_UNIQUE_WING)
            return 508;
        else
            return 505;
    }
    /// <summary>
    /// The wait of waittime seconds lets the level-up effect play before it is destroyed and the
    /// popup closes.
    /// </summary>
    IEnumerator ReSetUI(float waittime) {
        yield return new WaitForSeconds(waittime);
        LevelEffectDestroy();
        m_UniqueAdmin.m_InventorySequence.UICameraEnable(true);
        ClosePopup();
        PKT_UpgradeUniqueItemResult result = (PKT_UpgradeUniqueItemResult)cPacketManager.Instance.Allocate((ushort)ePacketID.PKT_UpgradeUniqueItemResult);
        System.Object resultitem = new System.Object();
        UIAnimationState.Type type = UIAnimationState.Type.NONE;

        resultitem = result.uniqueCharacterInfo.CurrentCharacterInfo.GetUniqueID(m_UniqueType);
        type = UIAnimationState.Type.UNIQUE_UPGRADE;

        int OldStep = result.CurrentExpLvInfo.Step;
        int CurStep = m_ChaInfo.GetUniqueRealStep(m_UniqueType);

        IngamePlay.Instance.GotoUIAnimation(type, resultitem);
    }

}
