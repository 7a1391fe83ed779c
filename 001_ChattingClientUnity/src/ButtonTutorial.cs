/*
 * Highlights one tutorial target by moving its GameObject onto the layer named by StrLayer, and
 * puts it back when the step ends. Init records the layer to restore and adds a UIPanel if none
 * exists. It also caches the button and toggle of OnClickObcect and then raises the object. Exit
 * restores the layer and removes only the panel that Init added.
 */
using UnityEngine;

public class ButtonTutorial : Tutorial {
    public Vector3 m_FingerPos;
    public Vector3 m_BoxPos;
    public Vector3 m_IgnoreEventButtonPos;

    public string m_TextName;

    /// <summary>
    /// Cached from OnClickObcect in Init; null when that object has no such component or
    /// OnClickObcect is unset.
    /// </summary>
    [HideInInspector]
    public UIButtonMessage m_ButtonMassage;
    [HideInInspector]
    public UIToggle m_Toggel;
	            	
    /// <summary>
    /// True only when Init added the UIPanel, so Exit never destroys a panel the object already
    /// had.
    /// </summary>
    bool m_isPanel = false;

    public GameObject OnClickObcect;
    private int OldLayer;

    public TutoSend m_TutoSend;
    
    public override void Init()
    {
        // If the object is already on the highlight layer, its own layer is not a useful restore
        // target, so "GameUI" is recorded instead.
        if ( gameObject.layer == LayerMask.NameToLayer( StrLayer ) )
        {
            OldLayer = LayerMask.NameToLayer( "GameUI" );
        }
        else
        {
            OldLayer = gameObject.layer;
        }

        m_isPanel = false;
        UIPanel panel = gameObject.GetComponent<UIPanel>();
        if ( panel == null )
        {
            m_isPanel = true;
            gameObject.AddComponent<UIPanel>();
        }
         
        // Without a click target the object keeps its original layer, because SetHightUp is
        // skipped.
        if ( OnClickObcect == null )
            return;

        m_ButtonMassage = null;
        m_ButtonMassage = OnClickObcect.GetComponent<UIButtonMessage>();

        m_Toggel = null;
        m_Toggel = OnClickObcect.GetComponent<UIToggle>();

        SetHightUp();
    }

    public override void Next()
    {
    }            				

    public override void Exit()
    { 
        // 해당 오브젝트 재 활성화
        gameObject.SetActive( false );
        gameObject.SetActive( true );

        if ( gameObject.layer == LayerMask.NameToLayer( StrLayer ) )
        {
            GameUtil.SetGameObjectLayer( gameObject, OldLayer );
        }

        // UIPanel 제거
        if ( m_isPanel == true )
        {
            UIPanel panel = gameObject.GetComponent<UIPanel>();
            Destroy( panel );            
        }
    }

    void SetHightUp()
    {
        GameObject go = gameObject;
        // The deactivate/reactivate cycle runs before the layer change, mirroring the same toggle
        // in Exit.
        go.SetActive( false );
        go.SetActive( true );

        GameUtil.SetGameObjectLayer( gameObject, LayerMask.NameToLayer( StrLayer ) );
    }
        
}
