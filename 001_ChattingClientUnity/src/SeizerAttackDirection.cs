/*
 * Shows an attack-direction panel with a fading background, and places tower icons plus one shared
 * occupy effect on it. SetVisible activates the object and replays the alpha tween from its start.
 * Each CreateEffect call spawns a new tower icon, gives it the panel's layer, names it with the
 * tower ID and sets its local position. The effects are drawn relative to the panel's starting
 * render queue.
 */
using UnityEngine;
using net.fenreto.dreamc.proto;

public class SeizerAttackDirection : MonoBehaviour 
{
	GameObject m_FxEffectSeizer;

	public TweenAlpha	m_BackAlpha;

	void Awake()
	{
		m_BackAlpha.enabled	= false;
	}

	public void SetVisible()
	{
		gameObject.SetActive(true);
		m_BackAlpha.enabled	= true;
		m_BackAlpha.ResetToBeginning();
		m_BackAlpha.PlayForward();
	}

	public void CreateEffect(int TowerID, Vector3 pos)
	{
		UIPanel panel			= GetComponent<UIPanel>();

		GameObject Tower		= GameObjGenerator.Instance.CreatTowerIcon();
		GameUtil.SetGameObjectLayer(Tower, gameObject.layer);
		
		SeizerTowerIcon tower	= Tower.GetComponent<SeizerTowerIcon>();
		
		Tower.name				= string.Format("{0}_{1}", Tower.name, TowerID);
		
		Tower.transform.parent	= transform;
		Tower.transform.localPosition	= pos;
		Tower.transform.localScale	= new Vector3(1.2f, 1.2f, 1.2f);
		
		tower.TowerNumber		= TowerID;
		
		tower.SelectTower(false);
		tower.CreateEffectSeizer(panel.startingRenderQueue);

		// The occupy effect is created only once, so later calls add more towers but leave the
		// effect at the position from the first call.
		if(null == m_FxEffectSeizer)
		{
			GameObject effect = ResourceManager.Instance.RetrieveObject<GameObject>("Resources/Effects/FX_Occupy_In_01");
			m_FxEffectSeizer = GameObject.Instantiate(effect) as GameObject;
			m_FxEffectSeizer.transform.parent		= transform;
			m_FxEffectSeizer.transform.localPosition	= pos;
			m_FxEffectSeizer.transform.localScale	= new Vector3(1.0f, 1.0f, 1.0f);
			GameUtil.SetGameObjectLayer(m_FxEffectSeizer, gameObject.layer);
			// The effect is placed 20 above the panel's starting queue, so it renders after the
			// widgets that use the base queue.
			GameObjGenerator.Instance.SetRenderQueue(m_FxEffectSeizer, panel.startingRenderQueue+20);
		}
	}
}
