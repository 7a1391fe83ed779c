/*
 * Runs the player's party during play: it spawns the hero and pet party members, gives them
 * formation slots, removes or restores them, downloads portrait textures, and checks resources
 * before quest, event, PvP, pet battle and unlimited modes start. Slot offsets come from the
 * static m_side table or from PlayerPrefs formation strings resolved through the quest and seizer
 * formation tables, scaled by a global distance rate and passed to GameUtil.AddPartyFormation.
 * Party state lives in WorldManager.Instance.Friendly. The current mode in m_modState decides
 * which gem prompt appears, and a gem purchase switches it to a _GEM mode before starting.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using UnityEngine;

/***
 * 파티 매니저 모듈
 */
public class PartyManager : MonoBehaviour
{
    /// <summary>
    /// Callback type for the texture download coroutines; it takes no arguments, so callers learn
    /// only whether the download succeeded or failed.
    /// </summary>
    public delegate void WWWLoadSuccessFailDelegate();
		
    public class CharacterInfo
    {
	    Character chr;
	    bool isbot;
    }
    // 파티 포메이션들
    public enum PartyFomation
    {
        /// <summary>
        /// Values 0 to 24 double as indices into m_wing and m_side, so all three lists must keep
        /// the same order and length of 25. GetEmptyWing and PetPartyFomation compute these values
        /// as a base plus a running count.
        /// </summary>
        FRONT_EVEN_1 = 0,
        FRONT_EVEN_2,
        FRONT_EVEN_3,
        FRONT_EVEN_4,
        BACK_EVEN_1,
        BACK_EVEN_2,
        BACK_EVEN_3,
        BACK_EVEN_4,
        /// <summary>
        /// Base 8 is used when three members share a row, so the three ODD entries take counts 0 to
        /// 2.
        /// </summary>
        FRONT_ODD_1,
        FRONT_ODD_2,
        FRONT_ODD_3,
        BACK_ODD_1,
        BACK_ODD_2,
        BACK_ODD_3,
        /// <summary>
        /// Base 14 is used for two members in a row, and the C entry is the single-member fallback.
        /// </summary>
        FRONT_UNDER_1,
        FRONT_UNDER_2,
        FRONT_UNDER_C,
        BACK_UNDER_1,
        BACK_UNDER_2,
        BACK_UNDER_C,
        /// <summary>
        /// Not reachable through the base-plus-count arithmetic in GetEmptyWing or
        /// PetPartyFomation, whose results top out at 19.
        /// </summary>
        SPAWN_PET, // 20
        SPAWN_PET2,
        SPAWN_PET3,
        SPAWN_PET4,
        SPAWN_PET5, // 24
    }

    private const float m_moverate = 4.5f;

    //퀘스트 파티원수 고침 - 4명으로 고침
    public const int QUEST_MAX_MEMBER = 4;
    public const int SEIZER_MAX_PET = 5;
    public const string SEIZER_DEFAULT_FOMATION = "0,1,2,3,4,5";

    /// <summary>
    /// Anchor names handed to GameUtil.AddPartyFormation, one for each PartyFomation value at the
    /// same index.
    /// </summary>
    public static string[] m_wing = new string[]
                                                  {
                                                      "FrontEvent1",
                                                      "FrontEvent2",
                                                      "FrontEvent3",
                                                      "FrontEvent4",
                                                      "BackEvent1",
                                                      "BackEvent2",
                                                      "BackEvent3",
                                                      "BackEvent4",
                                                      "FrontOdd1",
                                                      "FrontOdd2",
                                                      "FrontOdd3",
                                                      "BackOdd1",
                                                      "BackOdd2",
                                                      "BackOdd3",
                                                      "FrontUnder1",
                                                      "FrontUnder2",
                                                      "FrontUnderC",
                                                      "BackUnder1",
                                                      "BackUnder2",
                                                      "BackUnderC",
                                                      "SPAWN_PET", 
                                                      "SPAWN_PET2", 
                                                      "SPAWN_PET3", 
                                                      "SPAWN_PET4", 
                                                      "SPAWN_PET5", 
                                                  };

    /// <summary>
    /// Anchor names for pets placed by PetPartyFomationList, indexed by the pet's running slot, so
    /// five entries line up with SEIZER_MAX_PET.
    /// </summary>
    public static string[] m_PartyTargetName = new string[]
                                                  {
                                                      "PartyPos1",
                                                      "PartyPos2",
                                                      "PartyPos3",
                                                      "PartyPos4",
                                                      "PartyPos5",
                                                  };

    /// <summary>
    /// Unscaled XZ offset for each PartyFomation value at the same index; PartySide multiplies an
    /// entry by PARTY_DISTANCE_RATE before it is used.
    /// </summary>
    static public Vector3[] m_side = new Vector3[]
                                                  {
                                                      new Vector3(-1.35f, 0.0f, 3.15f),
                                                      new Vector3(1.35f, 0.0f, 3.15f),
                                                      new Vector3(-3.15f, 0.0f, 0.0f),
                                                      new Vector3(3.15f, 0.0f, 0.0f),
                                                      new Vector3(1.35f, 0.0f, -3.15f),
                                                      new Vector3(-1.35f, 0.0f, -3.15f),
                                                      new Vector3(3.15f, 0.0f, 0.0f),
                                                      new Vector3(-3.15f, 0.0f, 0.0f),
                                                      new Vector3(0f, 0.0f, 3.15f),
                                                      new Vector3(-3.15f, 0.0f, 0.0f),
                                                      new Vector3(3.15f, 0.0f, 0.0f),
                                                      new Vector3(0.0f, 0.0f, -3.15f),
                                                      new Vector3(3.15f, 0.0f, 0.0f),
                                                      new Vector3(-3.15f, 0.0f, 0.0f),
                                                      new Vector3(-1.35f, 0.0f, 3.15f),
                                                      new Vector3(1.35f, 0.0f, 3.15f),
                                                      new Vector3(0.0f, 0.0f, 3.15f),
                                                      new Vector3(1.35f, 0.0f, -3.15f),
                                                      new Vector3(-1.35f, 0.0f, -3.15f),
                                                      new Vector3(0.0f, 0.0f, -3.15f),
                                                      new Vector3(1.35f, 0.0f, 1.35f),
                                                      new Vector3(0.9f, 0.0f, 1.35f),
                                                      new Vector3(1.8f, 0.0f, 1.35f),
                                                      new Vector3(0.45f, 0.0f, 1.35f),
                                                      new Vector3(2.25f, 0.0f, 1.35f),
                                                  };
    
    /// <summary>
    /// Four formations of four offsets each; PartyListSide reads an entry and scales it by
    /// PARTY_DISTANCE_RATE.
    /// </summary>
    public static Vector3[][] PARTY_FOMATION_LIST = new Vector3[4][]
    {
        new Vector3[]
        {
            new Vector3(0,0,2),new Vector3(2,0,2),new Vector3(2,0,0),new Vector3(0.6f,0,0.6f)            
        },
        new Vector3[]
        {
            new Vector3(-2,0,0),new Vector3(-2,0,-2),new Vector3(0,0,-2),new Vector3(0.6f,0,0.6f)            
        },
        new Vector3[]
        {
            new Vector3(0,0,2),new Vector3(-2,0,0),new Vector3(2,0,0),new Vector3(0.6f,0,0.6f)            
        },
        new Vector3[]
        {
            new Vector3(0,0,2),new Vector3(-2,0,2),new Vector3(2,0,0),new Vector3(0.6f,0,0.6f)            
        }
    };
    
    // 파티 진형
    public bool isFormation;
    //퀘스트 파티 진형
    private int m_QuestPartyFormation = 0;
    /// <summary>
    /// Holds only the last value read by SeizerPartyFormation, which reloads it from PlayerPrefs on
    /// every get.
    /// </summary>
    private int m_SeizerPartyFormation = 0;

    public UIIconParty[] iconparty;
    public GameObject[] BufIcon;

    /// <summary>
    /// Loads lazily: m_partyFormation starts at -1 and is read from PlayerPrefs on first access.
    /// Unity's GetInt returns 0 for a missing key, so a fresh install yields formation 0.
    /// </summary>
    public int PartyFormation
    {
        get 
        {
            if (m_partyFormation == -1)
            {
                m_partyFormation = PlayerPrefs.GetInt("PARTYFORMATION");
            }
            return m_partyFormation; 
        }
        set 
        { 
            // Writes through to PlayerPrefs before updating the cache, so the choice survives a
            // restart and later gets skip the PlayerPrefs read.
            PlayerPrefs.SetInt("PARTYFORMATION", value);
            m_partyFormation = value;
        }
    }

    public int QuestPartyFormation
    {
        get
        {
            // Unlike PartyFormation, there is no caching here: every get rereads the key, so a
            // change saved elsewhere is seen at once. Unity returns 0 when the key is missing.
            m_QuestPartyFormation = PlayerPrefs.GetInt("Quest_Select_Formation");
            return m_QuestPartyFormation;
        }
    }

    public int SeizerPartyFormation
    {
        get
        {
            // Rereads PlayerPrefs on every access. QuestPetFormationPos and SeizerPetFormationPos
            // call these getters more than once per call.
            m_SeizerPartyFormation = PlayerPrefs.GetInt("Seizer_Select_Formation");
            return m_SeizerPartyFormation;
        }
    }

    /// <summary>
    /// Scales the m_side entry for a PartyFomation index. For example, index 0 with a rate of 1.5
    /// gives (-1.35, 0, 3.15) × 1.5 = (-2.025, 0, 4.725). The index must be between 0 and 24.
    /// </summary>
    static public Vector3 PartySide(int fomation)
    {
        float rate = GrobalVariableTable.GetGrobalVariable(GrobalVariableTable.ValueType.PARTY_DISTANCE_RATE);
        return m_side[fomation] * rate;
    }

    /// <summary>
    /// Scales PARTY_FOMATION_LIST[formationindex][pos] by PARTY_DISTANCE_RATE; both indices must be
    /// between 0 and 3.
    /// </summary>
    static public Vector3 PartyListSide(int formationindex, int pos)
    {
        float rate = GrobalVariableTable.GetGrobalVariable(GrobalVariableTable.ValueType.PARTY_DISTANCE_RATE);
        return PARTY_FOMATION_LIST[formationindex][pos] *rate;
    }

    public Character OtherCharacter
    {
        get { return m_otherCharacter; }
        set { m_otherCharacter = value; }
    }

    public List<BuddyInfo> QuestMemberList
    {
        get { return m_questmemberList; }
        set { m_questmemberList = value; }
    }

    public List<BuddyInfo> SeizerMemberList
    {
        get { return m_SeizerMemberList; }
        set { m_SeizerMemberList = value; }
    }

    public Dictionary<ReadPartyMemberInfo, Vector3> PartyReadyMember
    {
        get { return m_PartyReadyMember; }
        set { m_PartyReadyMember = value; }
    }

    public List<OnceItemPropery> OnceItemList
    {
        get { return m_onceitemList; }
        set { m_onceitemList = value; }
    }

    public List<BuddyInfo> BuddyInfoList
    {
        get { return m_buddyinfoList; }
        set { m_buddyinfoList = value; }
    }

    public SELECT_MODE_STATE ModState
    {
        get { return m_modState; }
        set { m_modState = value; }
    }
    
    public bool IsEventMode
    {
        get
        {
            // True only for QUEST_EVENT.
            if (m_modState == SELECT_MODE_STATE.QUEST_EVENT)
            {
                return true;
            }
            
            return false;
        }
    }

    public bool IsUseGemMode
    {
        get
        {
            // True for the three modes that the Check*PlayGem handlers set after a gem purchase.
            if (m_modState == SELECT_MODE_STATE.PET_GEM ||
                m_modState == SELECT_MODE_STATE.PVP_GEM ||
                m_modState == SELECT_MODE_STATE.Unlimited_Gem)
            {
                return true;
            }

            return false;
        }
    }

    public bool IsRoundJump
    {
        get { return m_IsRoundJump; }
        set { m_IsRoundJump = value; }
    }

    public bool IsPvpMode()
    {
        // Covers plain PvP and its gem variant. AskPlayGem tests this first, so it decides which
        // prompt appears.
        if (m_modState == SELECT_MODE_STATE.PVP ||
            m_modState == SELECT_MODE_STATE.PVP_GEM)
        {
            return true;
        }

        return false;
    }

    public bool IsUnlimitedMode()
    {
        // Checked by AskPlayGem after IsPvpMode, so the unlimited gem prompt appears only when the
        // mode is not PvP.
        if (m_modState == SELECT_MODE_STATE.Unlimited ||
            m_modState == SELECT_MODE_STATE.Unlimited_Gem)
        {
            return true;
        }

        return false;
    }

    // 싱글모드 체크
    public bool IsSinglePlay
    {
        get
        {
			// Quest and both PvP modes count as single play. Event, pet, unlimited and NONE do
			// not.
			if (m_modState == SELECT_MODE_STATE.QUEST || 
				m_modState == SELECT_MODE_STATE.PVP ||
                m_modState == SELECT_MODE_STATE.PVP_GEM)
			{
                return true;
			}

            return false;
        }
    }


	// Use this for initialization
	void Start () {
		// Formation is considered on at start, so the first ToggleFormation call sends every
		// friendly back to its default AI state.
		m_selectedslot = 0;

		isFormation = true;
	}

    public void WaitForTexture(DownloadTexture tex, UISprite EmptySprite, string url, WWWLoadSuccessFailDelegate succe, WWWLoadSuccessFailDelegate fail)
    { 
        // Convenience overload that fixes the displayed size at 64 × 64.
        WaitForTexture(tex, EmptySprite, url, new Vector2(64, 64), succe, fail);
    }

    public void WaitForTexture(DownloadTexture tex, UISprite EmptySprite, string url, Vector2 size)
    {
        WaitForTexture(tex, EmptySprite, url, size, null, null);
    }

    public void WaitForTexture(DownloadTexture tex, UISprite EmptySprite, string url, Vector2 size, WWWLoadSuccessFailDelegate succe, WWWLoadSuccessFailDelegate fail)
    {
        if (String.IsNullOrEmpty(url) && string.Compare(tex.url, url) == 0)
            return;

        // The download runs as a coroutine on this MonoBehaviour, so disabling or destroying the
        // PartyManager object stops pending downloads.
        StartCoroutine(GetDownLoadTexture(tex, EmptySprite, url, size, succe, fail));
    }

    public void WaitForTexture2(DownloadTexture tex, string url, Vector2 size, WWWLoadSuccessFailDelegate succe, WWWLoadSuccessFailDelegate fail)
    {
        if (String.IsNullOrEmpty(url) && string.Compare(tex.url, url) == 0)
            return;

        StartCoroutine(GetDownLoadTexture2(tex, url, size, succe, fail));
    }

    /// <summary>
    /// The image stays hidden and the EmptySprite placeholder stays shown until the download
    /// finishes. On success the texture goes into the material with the cha_party alpha mask, the
    /// widget is resized to size, and succe runs. On a WWW error fail runs instead. If the download
    /// returns no texture, neither callback runs and the placeholder stays visible.
    /// </summary>
    IEnumerator GetDownLoadTexture(DownloadTexture tex, UISprite EmptySprite, string url, Vector2 size, WWWLoadSuccessFailDelegate succe, WWWLoadSuccessFailDelegate fail)
    {
        tex.gameObject.SetActive(false);

        if (EmptySprite != null)
        {
            EmptySprite.gameObject.SetActive(true);
            EmptySprite.spriteName = FriendManager.KaoEmpty;
        }

        // The URL is recorded before the request starts, so tex.url names the image in flight, not
        // the one currently shown.
        tex.url = url;

        WWW www = new WWW(url);

        // Yielding on the WWW object pauses the coroutine until the request completes or fails.
        yield return www;

        if (!String.IsNullOrEmpty(www.error))
        {
            if (fail != null)
                fail();

            // Disposing on every exit path releases the request's native resources.
            www.Dispose();
            yield break;
        }

        Texture2D mTex = www.texture;

        if (mTex != null)
        {
            if (tex == null)
            {
                www.Dispose();
                yield break;
            }

            UITexture ut;
            if (tex.UITexture == null)
            {
                ut = tex.gameObject.GetComponent<UITexture>();
            }
            else
            {
                ut = tex.UITexture;
            }

            Material mMat;
            // A widget without a material gets a new one built from the custom shader. Otherwise
            // its existing material is reused and its texture is replaced.
            if (ut.material == null)
            {
                Shader shader = Shader.Find("Custom/NJG/MapMask");

                mMat = new Material(shader);
                ut.material = mMat;
            }
            else
            {
                mMat = ut.material;
            }

            if (ut.material.mainTexture != null)
            {
                // Textures created by WWW are not freed automatically, so the previously shown
                // download is destroyed before the new one is assigned. Without this, each reload
                // would keep the old texture in memory.
                Destroy(ut.material.mainTexture);

                ut.material.mainTexture = null;
            }

            ut.material.mainTexture = mTex;

            // The second texture slot carries a fixed mask, so the shader can cut the downloaded
            // portrait to the party icon shape.
            Texture alpha = ResourceManager.Instance.RetrieveObject<Texture>("Resources/UI/Image/cha_party");
            ut.material.SetTexture("_AlphaTex", alpha);

            ut.mainTexture = mTex;
            // MakePixelPerfect sizes the widget to the texture; the width and height set just
            // after it override that with the requested size.
            ut.MakePixelPerfect();

            // Keeping the material and texture on the DownloadTexture lets that component find and
            // release them later.
            tex.mMat = mMat;
            tex.mTex = mTex;

            ut.width = (int)size.x;
            ut.height = (int)size.y;

            tex.gameObject.SetActive(true);

            if (EmptySprite != null)
            {
                EmptySprite.gameObject.SetActive(false);
            }

            if (succe != null)
                succe();
        }

        www.Dispose();
    }

    /// <summary>
    /// Same download flow as GetDownLoadTexture, but there is no placeholder sprite and no alpha
    /// mask texture is applied.
    /// </summary>
    IEnumerator GetDownLoadTexture2(DownloadTexture tex, string url, Vector2 size, WWWLoadSuccessFailDelegate succe, WWWLoadSuccessFailDelegate fail)
    {
        tex.gameObject.SetActive(false);

        tex.url = url;

        WWW www = new WWW(url);

        yield return www;

        if (!String.IsNullOrEmpty(www.error))
        {
            if (fail != null)
                fail();

            www.Dispose();
            yield break;
        }

        Texture2D mTex = www.texture;

        if (mTex != null)
        {
            if (tex == null)
            {
                www.Dispose();
                yield break;
            }

            UITexture ut;
            if (tex.UITexture == null)
            {
                ut = tex.gameObject.GetComponent<UITexture>();
            }
            else
            {
                ut = tex.UITexture;
            }

            Material mMat;
            if (ut.material == null)
            {
                Shader shader = Shader.Find("Custom/NJG/MapMask");

                mMat = new Material(shader);
                ut.material = mMat;
            }
            else
            {
                mMat = ut.material;
            }

            if (ut.material.mainTexture != null)
            {
                Destroy(ut.material.mainTexture);

                ut.material.mainTexture = null;
            }

            ut.material.mainTexture = mTex;

            ut.mainTexture = mTex;
            ut.MakePixelPerfect();

            tex.mMat = mMat;
            tex.mTex = mTex;

            ut.width = (int)size.x;
            ut.height = (int)size.y;

            tex.gameObject.SetActive(true);

            if (succe != null)
                succe();
        }

        www.Dispose();
    }
    
    /// <summary>
    /// Cached once found. While IngamePlay.Instance is null the getter returns null and caches
    /// nothing, so a later call tries again.
    /// </summary>
    static private PartyManager m_manager;
    static public PartyManager Instance
    {
        get
        {
            if (m_manager == null)
            {
                if (IngamePlay.Instance == null)
                {
                    return null;    
                }
                
                m_manager = IngamePlay.Instance.GetComponent<PartyManager>();
            }

            return m_manager;
        }
    }

    /// <summary>
    /// Looks for the Character under the first Friendly object whose Target has the given
    /// CharacterUID. It skips the main character, entries without a target, and pet targets. The
    /// first match is removed from the friendly list, and both objects are destroyed. Only one
    /// member is removed per call because the loop stops at that match.
    /// </summary>
    public void RemovePartyMember(uint uid)
    {
        // GetComponentsInChildren also returns a Character on Friendly[0] itself, which is why the
        // main character has to be skipped below.
        Character[] chrList = WorldManager.Instance.Friendly[0].GetComponentsInChildren<Character>();

        foreach (Character item in chrList)
        {
            if (item == WorldManager.Instance.MainCharacter)
                continue;

            if (item.Target == null)
                continue;

            if (item.Target.IsPet)
                continue;

            if (item.Target != null)
            {
                if (item.Target.Chrdatainfo.CharacterUID == uid)
                {
                    WorldManager.Instance.m_friendlycharacterList.Remove(item.Target);

                    if (item.Target != null)
                        Destroy(item.Target.gameObject);

                    Destroy(item.gameObject);

                    break;
                }
            }
        }
    }

    /// <summary>
    /// Removes every party member under the first Friendly object except the main character,
    /// including each target's spawned pet. Returns at once when Friendly is empty.
    /// </summary>
    public void RemovePartyMember()
    {
        if (WorldManager.Instance.Friendly.Count <= 0)
            return;

        Character[] chrList = WorldManager.Instance.Friendly[0].GetComponentsInChildren<Character>();

        foreach (Character item in chrList)
        {
            if (item == null || item.Target == null)
                continue;

            if (item == WorldManager.Instance.MainCharacter)
                continue;

            WorldManager.Instance.m_friendlycharacterList.Remove(item.Target);

            if (item.Target != null)
            {
                // Unity's Destroy is deferred to the end of the frame, so item.Target and its
                // SpawnPet can still be read right after this call.
                Destroy(item.Target.gameObject);

                if( item.Target.SpawnPet != null )
                {
                    Destroy(item.Target.SpawnPet.gameObject);
                    // Clearing the reference keeps the target from pointing at a pet that is being
                    // destroyed.
                    item.Target.SpawnPet = null;
                }
            }
            
            Destroy(item.gameObject);
        }
    }

    public void HeroDead()
    {
        if (WorldManager.Instance.IsBattleField(WorldManager.BattleMod.BattleMod_Quest))
        {
            Main.Instance.MsgProc((int)EventID.EM_HERODEAD, null);
        }
        else
        {
            Main.Instance.MsgProc((int)(EventID.EM_HERODEAD), null);
        }
    }

    /// <summary>
    /// The player counts as dead exactly when the DeadState component on the main character is
    /// enabled. The method throws if that component is missing.
    /// </summary>
    public bool MainPlayerDead()
    {
        bool isdead = true;

        Character player = WorldManager.Instance.MainCharacter;
        return player.GetComponent<DeadState>().enabled == isdead;
    }

    /// <summary>
    /// Returns true only in a quest battle when every non-pet friendly is dead and whichone is the
    /// hero; in that case it also sets StopFight. In other modes a death raises EM_PLAYERDEAD,
    /// whether or not the whole party is dead. In a quest with survivors, a death only matters when
    /// a rescue condition is in progress.
    /// </summary>
    public bool PlayerDead(Character whichone)
    {
        // 파티원은 포함하지 않음 
        List<Character> list = WorldManager.Instance.Friendly.FindAll(x =>
        {
            return !x.IsPet;
        });

        int deadChrs = list.FindAll(x =>
        {
            bool isdead = true;
            return x.GetComponent<DeadState>().enabled == isdead;

        }).Count;

        // An empty non-pet list also counts as all dead, since 0 equals 0.
        if (deadChrs == list.Count)
        {
            if (WorldManager.Instance.IsBattleField(WorldManager.BattleMod.BattleMod_Quest))
            {
                if (whichone.Hero)
                {
                    WorldManager.Instance.StopFight = true;
                    return true;
                }
            }
            else
            {
                Main.Instance.MsgProc((int)EventID.EM_PLAYERDEAD, whichone);
                return false;
            }
        }
        else if (WorldManager.Instance.IsBattleField(WorldManager.BattleMod.BattleMod_Quest))
        {
            // Only rescue-type progress conditions need to react to a party member dying while
            // others are still alive.
            QuestCondition scondi = QuestManager.Instance.ProgressList.Find(x =>
            {
                return x.SuccessType == QuestDoneType.rescue;
            });

            if (scondi != null)
            {
                QuestManager.Instance.TestQuestCondition(whichone);
            }
        }
        else
        {
            Main.Instance.MsgProc((int)EventID.EM_PLAYERDEAD, whichone);
        }

        return false;
    }

    /// <summary>
    /// Flips between two AI modes. When formation is on, every friendly returns to its default AI
    /// state. When it is off, every friendly except the main character enters AI_partyformation.
    /// The flag is flipped last, so it records the mode that was just applied.
    /// </summary>
    public void ToggleFormation()
    {
        if (isFormation)
        {
            foreach (Character item in WorldManager.Instance.Friendly)
            {
                item.Machine.EnableDefaultState(StateGroupType.AI);
            }
        }
        else
        {
            foreach (Character item in WorldManager.Instance.Friendly)
            {
                if (item == WorldManager.Instance.MainCharacter)
                    continue;

                item.Machine.EnableState(StateGroupType.AI, StateType.AI_partyformation);
            }
        }

        isFormation = !isFormation;
    }

	/// <summary>
	/// Picks a PartyFomation slot for a new member from totalcount and how many non-pet, non-hero
	/// friendlies already share its role. The role is melee when the first attack-state entry has
	/// minrange and maxrange both 0. For example, a melee member with totalcount 3 and one melee
	/// ally gets 8 + 1 = 9, FRONT_ODD_2. Counts other than 2 to 4 fall back to 16 (FRONT_UNDER_C)
	/// or 19 (BACK_UNDER_C).
	/// </summary>
	public int GetEmptyWing(CharacterProperty chrproperty, int totalcount)
	{
        List<Character> list = WorldManager.Instance.Friendly.FindAll(x =>
        {
            return !x.IsPetFlag && !x.Hero;
        });

        int totaldeffence = 0;
        int totalattack = 0;

        foreach (Character chr in list)
		{
            AttackStyleProperty stylep = Table<AttackStyleTable, AttackStyleProperty>.GetProperty(chr.Property.AttackStyle);
            if (stylep == null)
                continue;

            // Only the first attack-state entry decides the role; the break stops the scan after
            // it.
            foreach (AttackStyle item in stylep.AttackList)
            {
                if (item.state != StateType.attack)
                    continue;

                if (item.minrange == 0 && item.maxrange == 0)
                {
                    totaldeffence++;
                }
                else
                {
                    totalattack++;
                }
                break;
            }
		}

        bool isDefence = false;

        // The new member's role is found by the same first-attack-entry rule, so it is counted the
        // same way as its allies.
        AttackStyleProperty sp = Table<AttackStyleTable, AttackStyleProperty>.GetProperty(chrproperty.AttackStyle);
        foreach (AttackStyle item in sp.AttackList)
        {
            if (item.state != StateType.attack)
                continue;

            if (item.minrange == 0 && item.maxrange == 0)
            {
                isDefence = true;
            }
            break;
        }

        if (isDefence)
        {
            switch (totalcount)
            {
                case 4: return 0 + totaldeffence;
                case 3: return 8 + totaldeffence;
                case 2: return 14 + totaldeffence;
                default: return 16;
            }
        } 
        else
        {
            switch (totalcount)
            {
                case 4: return 4 + totalattack;
                case 3: return 11 + totalattack;
                case 2: return 17 + totalattack;
                default: return 19;
            }
        }
	}

    /// <summary>
    /// Spawns a copy of info at the owner's position, registers it as friendly, initializes it, and
    /// gives it the owner's layers and default AI. No formation slot is attached here; pet
    /// placement is done afterwards by the PetPartyFomation methods.
    /// </summary>
    public Character SpawnPartyMember(Character owner, CharacterProperty info, CharacterDataInfo chrdatainfo, bool pet)
    {
        // 나와랏 내 파티원!
        Character chr = owner;

        // generate
        Monster spinfo = new Monster();
        // The Monster receives the copied data, and only the Monster gets the spawn position, so
        // info itself is left unchanged.
        GameUtil.DeepCopy(info, spinfo);

        spinfo.position = chr.transform.position;

        Character chrgenerate = GameObjGenerator.Instance.generateCharacter(spinfo, chrdatainfo);
        // The character is added to the friendly list before Initilize runs.
        WorldManager.Instance.AddFriendlyCharacter(chrgenerate);

        // 초기화
        chrgenerate.Initilize();
        chrgenerate.Machine.EnableDefaultState(StateGroupType.AI);
        chrgenerate.gameObject.layer = chr.gameObject.layer;
        // The AICombat child object has its own layer, so it is copied separately from the root.
        chrgenerate.AICombat.gameObject.layer = chr.AICombat.gameObject.layer;
        chrgenerate.Property.Name = info.Name;
        chrgenerate.SetHPInfoBar(pet);

        // In Unity's NavMeshAgent avoidance, lower numbers mean higher priority, so spawned
        // members at 1 are pushed aside by almost no other agents.
        chrgenerate.NavAgent.avoidancePriority = 1;
		
        return chrgenerate;
    }

    /// <summary>
    /// Same as the four-argument overload, but it also attaches the member to the owner at
    /// m_wing[side], offset by PartySide(side). That happens before default AI is enabled. side
    /// must be a valid PartyFomation index.
    /// </summary>
    public Character SpawnPartyMember(Character owner, CharacterProperty info, CharacterDataInfo chrdatainfo, int side, bool pet)
    {
        // 나와랏 내 파티원!
        Character chr = owner;

        // generate
        Monster spinfo = new Monster();
        GameUtil.DeepCopy(info, spinfo);

        spinfo.position = chr.transform.position;

        Character chrgenerate = GameObjGenerator.Instance.generateCharacter(spinfo, chrdatainfo);
        WorldManager.Instance.AddFriendlyCharacter(chrgenerate);

        // 초기화
        chrgenerate.Initilize();
        GameUtil.AddPartyFormation(chr, chrgenerate, PartyManager.m_wing[side], PartySide(side));
        chrgenerate.Machine.EnableDefaultState(StateGroupType.AI);
        chrgenerate.gameObject.layer = chr.gameObject.layer;
        chrgenerate.AICombat.gameObject.layer = chr.AICombat.gameObject.layer;
        chrgenerate.Property.Name = info.Name;
        chrgenerate.SetHPInfoBar(pet);

        chrgenerate.NavAgent.avoidancePriority = 1;

        return chrgenerate;
    }


	//퀘스트 펫 포지션 산출
	public Vector3 QuestPetFormationPos(int pos)
	{
		float rate = GrobalVariableTable.GetGrobalVariable(GrobalVariableTable.ValueType.PARTY_DISTANCE_RATE);

		// The saved string lists formation slots, and entry 0 is the slot used as the center. The
		// default "0,1,2,3,4" is used when nothing has been saved for the current quest formation.
		string[] formation = PlayerPrefs.GetString(string.Format("{0}{1}", "Quest_Formation", QuestPartyFormation), "0,1,2,3,4").Split(',');

		Vector3 centerPos = NonePropertyTable<QuestFormationTable>.Instacne.GetMapPos(QuestPartyFormation, int.Parse(formation[0]));
		int nFormationPos = int.Parse(formation[pos]);

        Vector3 clientPos = NonePropertyTable<QuestFormationTable>.Instacne.GetMapPos(QuestPartyFormation, nFormationPos);

        // Map positions are converted by dividing the difference by 100, and the map's (x, y)
        // becomes the world's (-y, 0, x). For example, center (100, 100) and slot (200, 100) give
        // (1, 0, 0), which becomes (0, 0, 1) before scaling.
        Vector3 pos2 = (clientPos - centerPos) / 100f;
        pos2 = new Vector3(-pos2.y, 0, pos2.x);
        return pos2 * rate;
	}

    //발동형 펫 포지션 산출
    public Vector3 SeizerPetFormationPos(int pos, int nCharacterIndex)
    {
        // Turns the character index into the key segment by dropping the last two digits and
        // subtracting one; for example, 205 gives 1.
        int nIndex = (nCharacterIndex / 100)-1;

        // Saved strings are keyed by that segment and the current seizer formation. The default
        // holds a center entry plus five pet slots, which matches SEIZER_MAX_PET.
        List<string> list = new List<string>(PlayerPrefs.GetString(string.Format("{0}_{1}_{2}", "Seizer_Formation", nIndex, SeizerPartyFormation), SEIZER_DEFAULT_FOMATION).Split(','));
        return SeizerPetFormationPos(pos, list);
    }

    public Vector3 SeizerPetFormationPos(int pos, List<string> formation)
    {
        Vector3 centerPos = NonePropertyTable<SeizerFormationTable>.Instacne.GetMapPos(SeizerPartyFormation, int.Parse(formation[0]));
        // Entry 0 is the center, so pet pos reads entry pos + 1; pos 0 reads the second value.
        int nFormationPos = int.Parse(formation[pos + 1]);

        Vector3 clientPos = NonePropertyTable<SeizerFormationTable>.Instacne.GetMapPos(SeizerPartyFormation, nFormationPos);

        // Unlike the quest version, the seizer offset is neither divided by 100 nor rotated. It is
        // only scaled by SEIZER_PARTY_DISTANCE_RATE.
        Vector3 pos2 = (clientPos - centerPos);
        float rate = GrobalVariableTable.GetGrobalVariable(GrobalVariableTable.ValueType.SEIZER_PARTY_DISTANCE_RATE);
        return pos2 * rate;
    }

    //친구 의 펫
    public Vector3 SeizerFriendPetFormationPos(int pos, int nCharacterIndex)
    {
        int nIndex = (nCharacterIndex / 100) - 1;

        List<string> list = new List<string>(PlayerPrefs.GetString(string.Format("{0}_{1}_{2}", "Seizer_Formation", nIndex, SeizerPartyFormation), SEIZER_DEFAULT_FOMATION).Split(','));


        Vector3 centerPos = NonePropertyTable<SeizerFormationTable>.Instacne.GetMapPos(SeizerPartyFormation, int.Parse(list[0]));

        // The friend's pet is placed at a fixed table entry, formation 99 slot 0, measured from
        // the current formation's center. pos does not affect the result.
        Vector3 clientPos = NonePropertyTable<SeizerFormationTable>.Instacne.GetMapPos(99, 0);

        Vector3 pos2 = (clientPos - centerPos);

        float rate = GrobalVariableTable.GetGrobalVariable(GrobalVariableTable.ValueType.SEIZER_PARTY_DISTANCE_RATE);
        return pos2 * rate;
    }

	//펫을 위해서 진형을 바꾸자!
	public void PetPartyFomationList(List<Character> petlist, List<string> formation)
    {
        // Gives each pet, in list order, the anchor m_PartyTargetName[n] and the offset for
        // formation entry n + 1. The list can hold at most five pets, one for each anchor name.
        if (petlist == null || petlist.Count<=0)
            return;

        int petfomation = 0;

        foreach (Character chr in petlist)
        {
            GameUtil.AddPartyFormation(chr.PetOwner, chr, PartyManager.m_PartyTargetName[petfomation], SeizerPetFormationPos(petfomation++, formation));
        }
    }


    /// <summary>
    /// In seizer battles, pets are placed from the saved seizer formation of the selected
    /// character, and a friend's pet gets the fixed friend slot. Otherwise the user's three pet
    /// slots are scanned, and each filled slot takes the next entry of petlist.
    /// </summary>
    public void PetPartyFomationList(List<Character> petlist)
    {
        if (petlist == null || petlist.Count <= 0)
            return;

        int petfomation = 0;

        PKT_GetUserInfoResult kGetUserInfoResult = cPacketManager.Instance.GetUserInfoResult();
        if (WorldManager.Instance.IsBattleField(WorldManager.BattleMod.BattleMod_Seizer))
        {
            PKT_GetSeizerInfoResult seizerresult = cPacketManager.Instance.GetSeizerInfoResult();
            // The selected seizer character is looked up by UID in the user's characters; its
            // Index selects the saved formation.
            CharacterDataInfo seizer = kGetUserInfoResult.Characters.Find(x => x.CharacterUID == seizerresult.OldSelectCharacterUID);
            int nCharacterIndex = seizer.Index;

            foreach (Character chr in petlist)
            {
                if (chr.IsFriend)
                {
                    // Friend pets do not advance petfomation, so the next own pet reuses the same
                    // anchor index.
                    GameUtil.AddPartyFormation(chr.PetOwner, chr, PartyManager.m_PartyTargetName[petfomation], SeizerFriendPetFormationPos(petfomation, nCharacterIndex));
                }
                else
                {
                    GameUtil.AddPartyFormation(chr.PetOwner, chr, PartyManager.m_PartyTargetName[petfomation], SeizerPetFormationPos(petfomation++, nCharacterIndex));
                }
            }
        }
        else
        {
            for (int i = 0; i < 3; i++)
            {
                PetInfo pet = kGetUserInfoResult.GetPetInfo(i);

                // An empty pet slot consumes no petlist entry. So petlist must hold exactly one
                // character for each filled slot, in slot order.
                if (pet == null || pet.PetIndex == 0)
                    continue;

                // Slot i reads formation entry i + 1, because entry 0 of the quest formation is
                // the center.
                GameUtil.AddPartyFormation(petlist[petfomation].PetOwner, petlist[petfomation], PartyManager.m_PartyTargetName[petfomation], QuestPetFormationPos(i + 1));
                petfomation++;
            }
        }
    }

	/// <summary>
	/// Assigns PartyFomation slots to the pet-flagged characters in the list. The first pass counts
	/// melee (ndef) and ranged (nAttack) pets by their first attack entry. After sorting by
	/// Defence, ascending, each pet takes its role's base plus a running count. For example, with
	/// ndef 2 the melee pets get 14 and 15 (FRONT_UNDER_1 and FRONT_UNDER_2). A role count other
	/// than 2 to 4 sends every pet of that role to the C slot.
	/// </summary>
	public void PetPartyFomation(List<Character> characterList)
	{
        // 진형 위치 초기화
        int ndef = 0;
        int nAttack = 0;

        List<Character> list = new List<Character>();
        foreach (Character item in characterList)
        {
			if(item == null || !item.IsPetFlag)
				continue;

			// Pets are added before the style lookup, so a pet without an AttackStyleProperty is
			// still sorted but is skipped in both role counts and placement.
			list.Add(item);

            AttackStyleProperty stylep = Table<AttackStyleTable, AttackStyleProperty>.GetProperty(item.Property.AttackStyle);
            if (stylep == null)
                continue;

            foreach (AttackStyle style in stylep.AttackList)
            {
                if (style.state != StateType.attack)
                    continue;

                if (style.minrange == 0 && style.maxrange == 0)
                {
                    ndef++;
                }
                else
                {
                    nAttack++;
                }
                break;
            }
        }

        // Sorting before placement means lower-Defence pets take the lower counts, and so the
        // first wing slots of their row.
        list.Sort((Character x, Character y) => { return x.Property.Defence.CompareTo(y.Property.Defence); });

        // Counters start at -1 and are incremented before use, so the first pet of each role gets
        // count 0.
        int deffence = -1;
        int attack = -1;
		PartyFomation fomation;

        foreach (Character item in list)
        {
            AttackStyleProperty stylep = Table<AttackStyleTable, AttackStyleProperty>.GetProperty(item.Property.AttackStyle);
            if (stylep == null)
                continue;

            bool isdef = false;

            foreach (AttackStyle style in stylep.AttackList)
            {
                if (style.state != StateType.attack)
                    continue;

				if (style.minrange == 0 && style.maxrange == 0)
                {
					deffence++;
                    isdef = true;
                }
                else
                {
					attack++;
                    isdef = false;
                }

                break;
            }


            if (isdef)
            {
				if (ndef == 4)
					fomation = (PartyFomation)(0 + deffence);
				else if (ndef == 3)
					fomation = (PartyFomation)(8 + deffence);
				else if (ndef == 2)
					fomation = (PartyFomation)(14 + deffence);
				else 
					fomation = PartyFomation.FRONT_UNDER_C;
            }
            else
            {
				if(nAttack == 4)
					fomation = (PartyFomation)(4+attack);
				else if(nAttack == 3)
					fomation = (PartyFomation)(11+attack);
				else if(nAttack == 2)
					fomation = (PartyFomation)(17+attack);
				else
					fomation = PartyFomation.BACK_UNDER_C;
            }

			GameUtil.AddPartyFormation(item.PetOwner, item, PartyManager.m_wing[(int)fomation], PartySide((int)fomation));
        }
	}

    // 파티 HP 회복
    public void ResetHPMP()
    {
        // Restores every friendly to full HP and MP. The Total values are reset to the base
        // maximums, so anything previously added on top of them is dropped.
        foreach (Character item in WorldManager.Instance.Friendly)
        {
            item.HP = item.MaxHP;
            item.MP = item.MaxMP;

            item.TotalHP = item.MaxHP;
            item.TotalMP = item.MaxMP;
            item.TotalMaxHP = item.MaxHP;
            item.TotalMaxMP = item.MaxMP;
        }
    }

    /// <summary>
    /// Removes every friendly character from the world lists and destroys its GameObject, then
    /// empties Friendly.
    /// </summary>
    public void ClearFriendly()
    {
        // The loop below runs over this copy. A List that changes during foreach throws, so the
        // copy keeps the loop valid even if RemoveCharacterList changes Friendly.
        List<Character> delList = new List<Character>();

        foreach (Character item in WorldManager.Instance.Friendly)
        {
            if (item == null)
                continue;

            delList.Add(item);
        }


        foreach (Character item in delList)
        {
            WorldManager.Instance.RemoveCharacterList(item);

            Destroy(item.gameObject);
        }

        // The final Clear also drops null entries, which were never added to delList.
        WorldManager.Instance.Friendly.Clear();
    }

    public void SetPvpMember()
    {
        ClearFriendly();

         
    }

    /// <summary>
    /// Set by every hero-creating method here, so it points at the hero most recently created.
    /// </summary>
    public Character QuestHeroCharacter
    {
        get;
        set;
    }

    public void SetQuestPartyMember()
    {
        SetQuestPartyMember(-1);
    }

    /// <summary>
    /// With -1 the party is rebuilt from scratch: Friendly is cleared, the default hero is created,
    /// and a pet party member is spawned for each filled pet slot. Any other heronumber creates
    /// that hero without clearing Friendly and returns before any pet is spawned.
    /// </summary>
    public void SetQuestPartyMember(int heronumber)
    {
        if(heronumber==-1)
            ClearFriendly();

        PKT_GetUserInfoResult kGetUserInfoResult = cPacketManager.Instance.GetUserInfoResult();
        // Hero
        Character hero = GameObjGenerator.Instance.CreateHeroObject(heronumber);
        hero.SetHPInfoBar(true);
        // Starting with an empty PartyPetList lets CreatePartyMemeber add only this session's
        // pets.
        hero.PartyPetList.Clear();
        hero.PartyMember = true;

        QuestHeroCharacter = hero;
        GameUtil.SetGameObjectLayer(hero, true);

        if(heronumber!=-1)
            return;

        for (int i = 0; i < 3; i++)
        {
            PetInfo pet = kGetUserInfoResult.GetPetInfo(i);

            if (pet == null || pet.PetIndex == 0)
                continue;

            Character chr = CreatePartyMemeber(hero, pet);

            if (chr == null)
                continue;
            
            // Applies the slot's PetInfo after CreatePartyMemeber has already run the no-argument
            // reset.
            chr.ResetEquipAttributeItem(pet);
        }
    }

    /// <summary>
    /// Creates the hero for unlimited play, marks it as a party member, stores it in
    /// QuestHeroCharacter, and adds the hero effect. Unlike SetQuestPartyMember it neither clears
    /// Friendly nor spawns pets.
    /// </summary>
    public Character CreateUnlimitedCharacter(int heronumber)
    {
        Character hero = GameObjGenerator.Instance.CreateUnlimitedHeroObject(heronumber);
        hero.SetHPInfoBar(true);
        hero.PartyPetList.Clear();
        hero.PartyMember = true;

        QuestHeroCharacter = hero;
        GameUtil.SetGameObjectLayer(hero, true);

        GameObjGenerator.Instance.CreateHeroEffect(hero);

        return hero;
    }

    public void CreateSeizerModeCharacter()
    {
        PKT_GetSeizerInfoResult result = cPacketManager.Instance.GetSeizerInfoResult();
        PKT_GetUserInfoResult kGetUserInfoResult = cPacketManager.Instance.GetUserInfoResult();
        // The hero is created by its position in the user's character list, found by matching the
        // seizer's previously selected UID.
        Character character = CreateUnlimitedCharacter(kGetUserInfoResult.Characters.FindIndex(x => x.CharacterUID == result.OldSelectCharacterUID));

        // While the tutorial requires it, the hero is flagged so it cannot die.
        if (NewTutorialManager.Instance.GetCheckTutorialNotDead())
        {
            character.NotDeadCharacter = true;
        }

        // When no pet list is stored for that UID, the hero enters alone.
        if (!result.SeizerPartyPetList.ContainsKey(result.OldSelectCharacterUID))
            return;

        List<SeizerPartyPet> petList = result.SeizerPartyPetList[result.OldSelectCharacterUID];
        // Sorting by ArrayIndex spawns the pets in saved slot order, so PartyPetList matches the
        // formation slots.
        petList.Sort((SeizerPartyPet x, SeizerPartyPet y) => x.ArrayIndex.CompareTo(y.ArrayIndex));

        foreach (SeizerPartyPet chr in petList)
        {
            Character partymember = CreatePartyMemeber(character, chr);

            partymember.SetHPInfoBar(true);
            partymember.ResetEquipAttributeItem(chr.GetPetInfo());
        }
    }

    public Character CreateTutorialModeCharacter()
    {
        return QuestHeroCharacter = GameObjGenerator.Instance.CreateTutorialHero();
    }

    /// <summary>
    /// Builds a pet party member from a seizer pet record: it copies the table property, sets the
    /// level, fills the spawn data from PetInfo, spawns without a formation slot, and links the pet
    /// to its owner. Returns null when PetTable has no entry for the pet index.
    /// </summary>
    public Character CreatePartyMemeber(Character owner, SeizerPartyPet seizerpet)
    {
        // PetProperty를 만든다.
        PetProperty petproperty = new PetProperty();
        PetInfo pet = seizerpet.GetPetInfo();
        PetProperty curInfo = Table<PetTable, PetProperty>.GetProperty(pet.PetIndex);
        
        if(curInfo == null)
            return null;
        
        // The pet gets its own copy of the table property, so setting Level below leaves the table
        // entry unchanged.
        GameUtil.DeepCopy(curInfo, petproperty);

        // The table name becomes the pet's display name.
        if (curInfo.Name != null)
            petproperty.Name = curInfo.Name;

        petproperty.Level = pet.Level;

        // create
        CharacterDataInfo chrdatainfo = new CharacterDataInfo();

        chrdatainfo.CharLevel = pet.Level;
        // PetIndex is narrowed to ushort to fit CharacterDataInfo.Index.
        chrdatainfo.Index = (ushort)pet.PetIndex;
        chrdatainfo.UserUID = pet.PetUID;
        chrdatainfo.EquipAccessoriesIndex = pet.EquipAccessories;
        chrdatainfo.EquipArmorIndex = pet.EquipArmor;
        chrdatainfo.EquipAccessoriesIndex = pet.EquipAccessories;

        Character chrgenerate = SpawnPartyMember(owner, petproperty, chrdatainfo, false);
        chrgenerate.tag = "Player";
        chrgenerate.SecureCharacter = true;
        chrgenerate.PetOwner = owner;
        chrgenerate.IsPet = true;
        // After default AI was enabled during spawning, the Character group's default state is
        // enabled too.
        chrgenerate.Machine.EnableDefaultState(StateGroupType.Character);
        chrgenerate.PartyMember = true;
        // Registering in the owner's PartyPetList is what later code and ClearFriendly-style
        // cleanup can see as that hero's pets.
        owner.PartyPetList.Add(chrgenerate);
        return chrgenerate;
    }

    /// <summary>
    /// Same steps as the seizer overload, but only the index and UID come from PetInfo. The
    /// equipment reset is called without arguments; callers that have a PetInfo apply it
    /// afterwards.
    /// </summary>
    public Character CreatePartyMemeber(Character owner, PetInfo pet)
    {
        // PetProperty를 만든다.
        PetProperty petproperty = new PetProperty();
        PetProperty curInfo = Table<PetTable, PetProperty>.GetProperty(pet.PetIndex);

        if(curInfo == null)
            return null;
        
        GameUtil.DeepCopy(curInfo, petproperty);

        petproperty.Level = pet.Level;

        // create
        CharacterDataInfo chrdatainfo = new CharacterDataInfo();
        chrdatainfo.Index = (ushort)pet.PetIndex;
        chrdatainfo.UserUID = pet.PetUID;

        Character chrgenerate = SpawnPartyMember(owner, petproperty, chrdatainfo, false);
        chrgenerate.tag = "Player";
        chrgenerate.SecureCharacter = true;
        chrgenerate.PetOwner = owner;
        chrgenerate.IsPet = true;
        chrgenerate.Machine.EnableDefaultState(StateGroupType.Character);
        chrgenerate.PartyMember = true;
        chrgenerate.ResetEquipAttributeItem();
        owner.PartyPetList.Add(chrgenerate);
        return chrgenerate;
    }

    /// <summary>
    /// Holds the caller's cancel handler until OnStartUnlimited attaches it to the energy modal's
    /// cancel button.
    /// </summary>
    Callback m_UnlimitedCancelCallback = null;
    /// <summary>
    /// Starts the unlimited entry flow. If IsRoundJump is already set, a price prompt asks whether
    /// to round-jump again, and Yes or No both lead to the energy confirmation. Otherwise the flow
    /// goes straight to the no-jump path, which clears the flag.
    /// </summary>
    public void UnlimitedStart(Callback cancelCallback)
    {
        m_UnlimitedCancelCallback = cancelCallback;

        if (IsRoundJump)
        {
            // The "{0:#,0}" format groups thousands, so a price of 12000 is shown as 12,000 before
            // the message text.
            WindowManager.Instance.DoModal(ModalType.ModalType_NewOKNO, string.Format("{0:#,0} {1}", NonePropertyTable<UnlimitedManagementTable>.Instacne.UNLIMITED_ROUNDJUMP_PRICE, Table<InGameMessageTable, GameMessage>.GetProperty("UNLIMITED_ROUNDJUMP").text), YesRoundJump, NoRoundJump, null);
        }
        else
        {
            NoRoundJump();     
        }
        
    }

    void YesRoundJump()
    {
        // If the money check fails the method returns: no flag changes, and the energy modal never
        // opens.
        if (!GameUtil.CheckGameMomney(0, NonePropertyTable<UnlimitedManagementTable>.Instacne.UNLIMITED_ROUNDJUMP_PRICE, 0))
        {
            return;
        }

        Instance.IsRoundJump = true;
        OnStartUnlimited();
    }

    void NoRoundJump()
    {
        Instance.IsRoundJump = false;
        OnStartUnlimited();
    }

    /// <summary>
    /// Shows the start modal with the energy cost and the player's current unlimited energy. OK
    /// runs CheckUnlimited; cancel runs the handler stored by UnlimitedStart.
    /// </summary>
    void OnStartUnlimited()
    {
        ModalType type = ModalType.ModalType_NewOKNO;
        UIModal modal = WindowManager.Instance.DoModal(type);

        string msg = string.Format(Table<InGameMessageTable, GameMessage>.GetProperty("UNLIMITED_Start").text, GameUtil.GetColorLabel<int>(NonePropertyTable<UnlimitedManagementTable>.Instacne.UNLIMITED_START_ENERGY, PlatformHelper.Instance.secUnlimitedEnergy.GetValue()));
       
        modal.SetModalText(type,
                           msg,
                           null,
                           null);

        modal.callbackOnOk = CheckUnlimited;
        modal.callbackOnCancel = m_UnlimitedCancelCallback;
    }


    /// <summary>
    /// Starts unlimited play only after the energy check. On failure CheckUnlimitedPlay has already
    /// opened the gem prompt.
    /// </summary>
    void CheckUnlimited()
    {
        if (!Instance.CheckUnlimitedPlay())
            return;

        Instance.StartUnlimited();
    }

    //이벤트 던전 체크
    public bool CheckQuestPlay()
    {
        PKT_GetUserInfoResult kGetUserInfoResult = cPacketManager.Instance.GetUserInfoResult();
        // When the selected quest needs more Activity than the player has, the stamina shop opens
        // instead of starting.
        if (QuestManager.Instance.selectedquest.QuestActivate > kGetUserInfoResult.UserInfo2Inven.Activity)
        {
            PopupQuestActivate();
            return false;
        }

        return true;
    }

    //PVP 체크
    public bool CheckPvpPlay()
    {
        GrobalVariableTable.ValueType valve = GrobalVariableTable.ValueType.PVP_1vs1_START_ENERGY;

        // Compares current PvP energy with the 1-vs-1 start cost; a shortfall opens the gem
        // prompt.
        if( PlatformHelper.Instance.secPvpEnergy.GetValue() < GrobalVariableTable.GetGrobalVariable(valve))
        {
            AskPlayGem();
            return false;
        }

        return true;
    }

    //무제한 체크
    public bool CheckUnlimitedPlay()
    {
        // Energy below the start cost opens the gem prompt, whose OK handler depends on the
        // current mode.
        if (PlatformHelper.Instance.secUnlimitedEnergy.GetValue() < NonePropertyTable<UnlimitedManagementTable>.Instacne.UNLIMITED_START_ENERGY)
        {
            AskPlayGem();
            return false;
        }

        return true;
    }

    /// <summary>
    /// Picks the prompt text and OK handler from the current mode: PvP goes to CheckPvpPlayGem,
    /// unlimited to CheckUnlimitedPlayGem, and every other mode to CheckPetPlayGem. Cancel only
    /// closes the prompt.
    /// </summary>
    void AskPlayGem()
    {
        ModalType type = ModalType.ModalType_NewOKNO;
        UIModal modla = WindowManager.Instance.DoModal(type);   

        if (IsPvpMode())
        {
            modla.SetModalText(type, Table<InGameMessageTable, GameMessage>.GetProperty("CheckPvpPlayGem").text, Table<InGameMessageTable, GameMessage>.GetProperty("CANCEL").text, Table<InGameMessageTable, GameMessage>.GetProperty("USE_GEM").text);
            modla.callbackOnOk = CheckPvpPlayGem;
            modla.callbackOnCancel = null;
        }
        else if (IsUnlimitedMode())
        {
            modla.SetModalText(type, Table<InGameMessageTable, GameMessage>.GetProperty("CheckUnlimitedPlayGem").text, Table<InGameMessageTable, GameMessage>.GetProperty("CANCEL").text, Table<InGameMessageTable, GameMessage>.GetProperty("USE_GEM").text);
            modla.callbackOnOk = CheckUnlimitedPlayGem;
            modla.callbackOnCancel = null;
        }
        else
        {
            modla.SetModalText(type, Table<InGameMessageTable, GameMessage>.GetProperty("CheckPetPlayGem").text, Table<InGameMessageTable, GameMessage>.GetProperty("CANCEL").text, Table<InGameMessageTable, GameMessage>.GetProperty("USE_GEM").text);
            modla.callbackOnOk = CheckPetPlayGem; 
            modla.callbackOnCancel = null;
        }
    }

    /// <summary>
    /// Too few gems opens the gem shop. Otherwise the mode becomes PVP_GEM, so IsUseGemMode reports
    /// it, and the battle list request is sent.
    /// </summary>
    void CheckPvpPlayGem()
    {
        PKT_GetUserInfoResult kGetUserInfoResult = cPacketManager.Instance.GetUserInfoResult();

        if (kGetUserInfoResult.Gem < (int)GrobalVariableTable.GetGrobalVariable(GrobalVariableTable.ValueType.PVP_PLAY_GEM))
        {
            IngamePlay.Instance.PopupGemShop(null);
            return;
        }

        ModState = SELECT_MODE_STATE.PVP_GEM;

        StartPvpPlay();
    }

    /// <summary>
    /// When the gem check passes, the mode becomes PET_GEM and pet PvP starts; otherwise the gem
    /// shop opens.
    /// </summary>
    void CheckPetPlayGem()
    {
        PKT_GetUserInfoResult kGetUserInfoResult = cPacketManager.Instance.GetUserInfoResult();

        if (kGetUserInfoResult.Gem < (int)GrobalVariableTable.GetGrobalVariable(GrobalVariableTable.ValueType.PETBATTLE_START_ENERGY))
        {
            IngamePlay.Instance.PopupGemShop(null);
            return;
        }

        ModState = SELECT_MODE_STATE.PET_GEM;

        StartPetPvp();
    }

    /// <summary>
    /// Compares gems with the unlimited gem price, switches to Unlimited_Gem, and starts unlimited
    /// play when enough gems are held.
    /// </summary>
    void CheckUnlimitedPlayGem()
    {
        PKT_GetUserInfoResult kGetUserInfoResult = cPacketManager.Instance.GetUserInfoResult();

        if (kGetUserInfoResult.Gem < NonePropertyTable<UnlimitedManagementTable>.Instacne.UNLIMITED_START_ENERGY_GEM)
        {
            IngamePlay.Instance.PopupGemShop(null);
            return;
        }

        ModState = SELECT_MODE_STATE.Unlimited_Gem;

        StartUnlimited();
    }

    //펫 리얼타임 체크
    public bool CheckPetBattlePlay()
    {
        PKT_GetUserInfoResult kGetUserInfoResult = cPacketManager.Instance.GetUserInfoResult();

        // Estimates charging time from the server's remaining time plus the real time elapsed
        // since the scene recorded it.
        double temptime = kGetUserInfoResult.UserInfo2Inven.PetPvpEnergyLeftTime + (Time.realtimeSinceStartup - kGetUserInfoResult.UserInfo2Inven.PetPvpEnergyLeftSceneTime);

        int PvpTime = (int)GrobalVariableTable.GetGrobalVariable(GrobalVariableTable.ValueType.PVP_ENERGY_CHARGY_TIME);

        // Whole charges earned so far. For example, 100 plus 500 seconds with a charge time of 300
        // gives 2, which is added to the stored energy before comparing it with the start cost.
        int CharghingCount = (int)(temptime / PvpTime);

        // A negative total truncates to zero or below, and the clamp keeps it from reducing the
        // stored energy.
        if (CharghingCount < 0)
            CharghingCount = 0;

        if (PlatformHelper.Instance.secPetPvpEnergy.GetValue() + CharghingCount < GrobalVariableTable.GetGrobalVariable(GrobalVariableTable.ValueType.PETBATTLE_START_ENERGY))
        {
            AskPlayGem();
            return false;
        }

        return true;
    }

    //이벤트던전 (퀘스트 던전을 지칭하는 듯한)
    public bool CheckQuestEventPlay()
    {
        // Reads which currency the event dungeon charges from its table, then checks it with the
        // overload.
        USEENERGY useEnergy = NonePropertyTable<QuestEventModeTable>.Instacne.GetUseEnergy();

        return CheckQuestEventPlay(useEnergy);
    }

    //이벤트던전 (퀘스트 던전 모드를 지칭하는)
    public bool CheckQuestEventPlay(USEENERGY useenergy)
    {
        PKT_GetUserInfoResult kGetUserInfoResult = cPacketManager.Instance.GetUserInfoResult();

        // Each currency is compared with the same EnergyCost, and a shortfall opens that
        // currency's shop. Trophy is checked against Heart and shows a message instead. Any
        // USEENERGY value not listed passes.
        switch (useenergy)
        {
            case USEENERGY.Activity:
                if (NonePropertyTable<QuestEventModeTable>.Instacne.EnergyCost > kGetUserInfoResult.UserInfo2Inven.Activity)
                {
                    IngamePlay.Instance.PopupStaminaShop(null);
                    return false;
                }

                break;
            case USEENERGY.Energy:
                if (NonePropertyTable<QuestEventModeTable>.Instacne.EnergyCost > kGetUserInfoResult.UserInfo2Inven.Energy)       
                {
                    IngamePlay.Instance.PopupEnergyShop(null);
                    return false;
                }

                break;
            case USEENERGY.Gem:
                if (NonePropertyTable<QuestEventModeTable>.Instacne.EnergyCost > kGetUserInfoResult.UserInfo2Inven.Gem)
                {
                    IngamePlay.Instance.PopupGemShop(null);
                    return false;
                }

                break;
            case USEENERGY.Gold:
                if (NonePropertyTable<QuestEventModeTable>.Instacne.EnergyCost > kGetUserInfoResult.UserInfo2Inven.Gold)
                {
                    IngamePlay.Instance.PopupGoldShop(null);
                    return false;
                }

                break;
            case USEENERGY.Trophy:
                if (NonePropertyTable<QuestEventModeTable>.Instacne.EnergyCost > kGetUserInfoResult.UserInfo2Inven.Heart)
                {
                    WindowManager.Instance.MessageBox("NOT_ENOUGH_CARDMONEY");
                    return false;
                }

                break;
        }

        return true;
    }

    public bool CheckQuestEventLevel()
    {
        PKT_GetUserInfoResult kGetUserInfoResult = cPacketManager.Instance.GetUserInfoResult();

        int nOpenLevel = NonePropertyTable<QuestEventModeTable>.Instacne.OpenLevel;
        int nCloseLevel = NonePropertyTable<QuestEventModeTable>.Instacne.CloseLevel;
        // The player's Level plus one is what gets compared with the table bounds.
        int nCurLevel = kGetUserInfoResult.Level + 1;


        bool bIsOpen = false;

        // A bound of 0 means that side is open. Both 0 allows everyone, both set is an inclusive
        // range, and a single bound is a minimum or a maximum. For example, open 10 and close 20
        // with Level 9 gives 10, which is inside.
        if (nOpenLevel == 0 && nCloseLevel == 0)
            bIsOpen = true;
        else if (nOpenLevel != 0 && nCloseLevel != 0)
        {
            if (nOpenLevel <= nCurLevel && nCloseLevel >= nCurLevel)
                bIsOpen = true;
            else
                bIsOpen = false;
        }
        else if (nOpenLevel != 0 && nOpenLevel <= nCurLevel)
            bIsOpen = true;
        else if (nCloseLevel != 0 && nCurLevel <= nCloseLevel)
            bIsOpen = true;
        else
            bIsOpen = false;
        
        
        
        if (!bIsOpen)
        {
            // The modal is shown only for a blocked level; the caller still has to act on the
            // false return.
            WindowManager.Instance.DoModal(ModalType.ModalType_LoginModalOKCancel, string.Format(Table<InGameMessageTable, GameMessage>.GetProperty("EventQuestLevelNo").text));
        }

        return bIsOpen;
    }

    //이벤트 던전 시작
    public void StartQuestPlay(long FriendUid, int ReuseTime)
    {
        // The activity label is handed to ImageUINumber as an event object before the start
        // request is sent.
        Transform trTrans = TopinfoPanel.Instance.m_ActivateLabel[0].transform;
        ImageUINumber.AddEventObject(trTrans);
        // The request carries the selected quest ID, the helping friend's UID and the reuse time;
        // SetReadyUI then snapshots the values from before the quest.
        cLinkManager.Instance.QuestStartReq(QuestManager.Instance.selectedquest.ID, FriendUid, ReuseTime);
        SetReadyUI();
    }
	
	/// <summary>
	/// Stores pre-quest values in the packet objects allocated here: the unique-item open type for
	/// the leader's current level, and the leader's level and experience through
	/// LeaderLevelExpSave.
	/// </summary>
	private void SetReadyUI()
	{
        PKT_FinishQuestResult kFinishQuestResult = cPacketManager.Instance.Allocate<PKT_FinishQuestResult>((uint)ePacketID.PKT_FinishQuestResult);
        int level = cPacketManager.Instance.GetUserInfoResult().GetLeaderCharacterDataInfo().CharLevel;
        kFinishQuestResult.OldUniqueOpenType = GameUtil.GetOpenUniqueItemType( level );
        
        PKT_UpgradeUniqueItemResult kUpgradeUniqueItemResult = cPacketManager.Instance.Allocate<PKT_UpgradeUniqueItemResult>((uint)ePacketID.PKT_UpgradeUniqueItemResult);
        kUpgradeUniqueItemResult.LeaderLevelExpSave();
    }

    //PVP 시작
    public void StartPvpPlay()
    {
        // PvP begins by requesting a battle list; StartPvp receives the result and sends the
        // actual start request.
        cLinkManager.Instance.GetPvpBattleListReq();
    }

    //펫배틀 시작
    public void StartPetPvp()
    {
        cLinkManager.Instance.StartPetPvp();
    }

    public void StartUnlimited()
    {
        cLinkManager.Instance.StartUnlimited();
    }

    /// <summary>
    /// Shows the quest energy error; OK moves straight to the energy shop.
    /// </summary>
    void ErrorEnergyCount()
    {
        ModalType type = ModalType.ModalType_NewOKNO;
        UIModal modla = WindowManager.Instance.DoModal(type);
        modla.SetModalText(type, Table<InGameMessageTable, GameMessage>.GetProperty("QUEST_ERROR_ENERGY").text);
        modla.callbackOnOk = IngamePlay.Instance.GotoEnergyShop;
    }

    void PopupQuestActivate()
    {
        IngamePlay.Instance.PopupStaminaShop(null);
    }

    //PVP 시작
    public void StartPvp(PKT_GetPvpBattleListResult result)
    {
        // A UserUID of 0 in the result means no opponent was found, so the player gets a message
        // and no start request is sent.
        if (result.m_BattleInfo.UserUID == 0)
        {
            WindowManager.Instance.DoModal(ModalType.ModalType_LoginModalOKCancel, string.Format(Table<InGameMessageTable, GameMessage>.GetProperty("PVP_NOT_FOUND_TARGET").text));
        }
        else
        {
            cLinkManager.Instance.SendStartPvpEx(result.m_BattleInfo.UserUID);
        }
    }

    //일회용 아이템 설치
    public void AdjestOnceItemList()
    {
        // Each once-item is applied to the friendlies. Class 0 items go only to hero characters,
        // and every other class goes to each friendly, so two friendlies receive a class-1 item
        // twice in total.
        foreach (OnceItemPropery item in m_onceitemList)
        {
            foreach (Character chr in WorldManager.Instance.Friendly)
            {
                if ((int)item.Class == 0)
                {
                    if (!chr.Hero)
                        continue;
					
					chr.AddOneShotItem(item.Kind, item.Grade);
                }
                else
                {
                    chr.AddOneShotItem(item.Kind, item.Grade);
                }
            }
        }
    }

    /// <summary>
    /// Clears one-shot items from every current friendly; characters spawned later are not
    /// affected.
    /// </summary>
    public void ResetOnceItemList()
    {
        foreach (Character chr in WorldManager.Instance.Friendly)
        {
            chr.ResetOneShotItem();
        }
    }

    /// <summary>
    /// A friendUID of 0 means no friend, and the result is 0. A listed buddy whose UserUID differs
    /// from its PetIndex gets the friend summon reuse time. A buddy that isn't found, or whose two
    /// values match, gets the promotion reuse time.
    /// </summary>
    public int GetSeizerFriendReuseTime(long friendUID)
    {
        int nReUseTime = 0;
        if (friendUID != 0)
        {
            BuddyInfo def = SeizerMemberList.Find(x => x.UserUID == friendUID);
            if (def != null &&
                def.UserUID != def.PetIndex)
            {
                nReUseTime = (int)GrobalVariableTable.GetGrobalVariable(GrobalVariableTable.ValueType.FRIEND_SUMMON_REUSETIME);
            }
            else
            {
               nReUseTime = (int)GrobalVariableTable.GetGrobalVariable(GrobalVariableTable.ValueType.PROMOTION_REUSETIME);
            }
        }   
        return nReUseTime;
    }

    /// <summary>
    /// The selection mode behind IsPvpMode, IsUnlimitedMode, IsUseGemMode, IsEventMode and
    /// IsSinglePlay. The _GEM values are set only by the gem confirmation handlers here.
    /// </summary>
    public enum SELECT_MODE_STATE
    {
        NONE,
        QUEST,
        PVP,
        PVP_GEM,
        PET,
        PET_GEM,
        QUEST_EVENT,
        Unlimited,
        Unlimited_Gem
    }

    /// <summary>
    /// -1 marks "not loaded yet" for the PartyFormation getter; every valid formation is 0 or more.
    /// </summary>
    private int m_partyFormation = -1;
    private List<BuddyInfo> m_questmemberList = new List<BuddyInfo>();
    private List<BuddyInfo> m_SeizerMemberList = new List<BuddyInfo>();
    /// <summary>
    /// Keyed by ready-member info, with the position stored for each member; exposed through
    /// PartyReadyMember.
    /// </summary>
    private Dictionary<ReadPartyMemberInfo, Vector3>   m_PartyReadyMember= new Dictionary<ReadPartyMemberInfo, Vector3>();
    
    /// <summary>
    /// Reset to 0 in Start.
    /// </summary>
    public int m_selectedslot;
    private Character m_otherCharacter;
    private SELECT_MODE_STATE m_modState;
    private List<OnceItemPropery> m_onceitemList = new List<OnceItemPropery>();
    private List<BuddyInfo> m_buddyinfoList = new List<BuddyInfo>();

    /// <summary>
    /// Read by UnlimitedStart to decide whether to offer a round jump; set by YesRoundJump and
    /// cleared by NoRoundJump.
    /// </summary>
    private bool m_IsRoundJump = false;
}
