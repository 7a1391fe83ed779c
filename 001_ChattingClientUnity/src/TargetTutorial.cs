/*
 * Highlights a tutorial target by moving its GameObject onto the StrLayer layer and making sure it
 * has a UIPanel, then undoes both in Exit. NewTutorialPanel calls Init when a step is shown and
 * Exit when it is left, so Init must run first to record what Exit restores.
 */
using UnityEngine;

/// <summary>
///        Target type tutorial
/// </summary>
public class TargetTutorial : Tutorial
{
    public Vector3 m_ArrowPos;            // arrow position
    public Vector3 m_BoxPos;              // box position
    public TutorialArrow m_ArrowDirection;// arrow direction
    public string m_TextName;             //text in box

    private int OldLayer;
    private GameObject m_myObject;
    private UIPanel m_panel;
    private bool m_addPanel;

    public override void Init ()
    {
        // If the object is already on StrLayer, its own layer is unknown here, so GameUI is kept
        // as the layer to restore.
        if(this.gameObject.layer == LayerMask.NameToLayer(StrLayer))
        {
            OldLayer = LayerMask.NameToLayer("GameUI");
        }
        else
        {
            OldLayer = this.gameObject.layer;
        }

        m_myObject = this.gameObject;

        m_panel = m_myObject.GetComponent<UIPanel>();
        m_addPanel = false;

        // Only a panel added here is destroyed by Exit; a panel the object already had is left in
        // place.
        if(m_panel == null)
        {
            m_panel = m_myObject.AddComponent<UIPanel>();
            m_addPanel = true;
        }

        SetHighLightUp();
    }

    public override void Next ()
    {

    }
    public override void Exit ()
    {
        if(this.gameObject.layer == LayerMask.NameToLayer(StrLayer))
        {
            GameUtil.SetGameObjectLayer(this.gameObject, OldLayer);
        }

        if(m_addPanel == false)
        {
            return;
        }

        GameObject.Destroy(m_panel);
    }

    private void SetHighLightUp()
    {
        GameUtil.SetGameObjectLayer(m_myObject, LayerMask.NameToLayer(StrLayer));
        // Turning the object off and on again makes Unity run its disable and enable handling
        // after the layer change.
        m_myObject.SetActive(false);
        m_myObject.SetActive(true);
    }
}
