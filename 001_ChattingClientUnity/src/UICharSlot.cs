/*
 * A character-select slot that shows one character's name and icon, and holds that character's 3D
 * model and an optional pet model. Clicking an empty slot, one with no property, goes to character
 * creation. Clicking a filled slot starts an enumerator that Update advances once per frame. That
 * enumerator waits until SetModel has supplied the model, then makes this slot the displayed
 * character and turns the model's rendering back on. SetModel stores the model with rendering off,
 * so it stays hidden until the slot is clicked. Reset returns the slot to the empty-slot text.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class UICharSlot : MonoBehaviour {
	
	public UILabel charname, level_title, level, classname;
	public UITexture icon;
	public EquipSet itemlist;
	
	private GameObject model;
	private GameObject m_petModel;
	private CharacterProperty property;
	private IEnumerator modelwaitenum;
	private UISprite[] spritelist;
	public float DefaultRotation {
		get {
			return m_defaultRotation;
		}
		set {
			m_defaultRotation = value;
		}
	}
	
	public GameObject Model
	{
		get {
			return model;
		}
		set {
			model = value;
		}
	}
	
	public GameObject PetModel
	{
		get {
			return m_petModel;
		}
		set {
			m_petModel = value;
		}
	}
	
	public CharacterProperty ProPerty {
		get {
			return property;
		}
		set {
			property = value;
		}
	}

    private float m_defaultRotation = 180f;
	void Start () {
		spritelist = GetComponentsInChildren<UISprite>();
	}
	
	void Update() {
		// MoveNext returning false means modelWait has finished, so the enumerator is dropped and
		// Update stops advancing it.
		if(modelwaitenum != null && !modelwaitenum.MoveNext()) {
			modelwaitenum = null;
		}
	}

    void OnClick()
    {
        if (property == null)
        {
            Main.Instance.GotoMake();
        }
        else
        {
            // A repeated click replaces any running enumerator, which restarts the wait.
            modelwaitenum = modelWait().GetEnumerator();
        }
	}
	
	void OnSelection(string ani) {
		Character character = Model.GetComponent<Character>();
		AnimationController character_animation
			= character.GetComponentInChildren<AnimationController>();
		string seq_name
			= string.Format("{0}_{1}", character.name, ani);
		character_animation.Play(seq_name);
	}
	
	IEnumerable modelWait()
	{
		while (model == null)
			yield return 0;
		
		CharacterSelect.Instance.DisplayChr = this;
		GameUtil.EnableRender(model, true);
	}
	
	public void OnSelection(bool en)
	{
		foreach(UISprite sprite in spritelist) {
			// Selecting tints every child sprite light green over 0.5 seconds, played once;
			// deselecting brings it back to white over 0.1 seconds.
			if(en)
				TweenColor.Begin(sprite.gameObject, 0.5f, new Color(0.7f, 1f, 0.5f, 1f)).style
					= UITweener.Style.Once;
			else
				TweenColor.Begin(sprite.gameObject, 0.1f, new Color(1f, 1f, 1f, 1f));
		}
	}
	
	void SetProperty(MessageParams message)
	{
		property = message.info;
		if( message.ingamemessageuse )
			charname.text = Table<InGameMessageTable, GameMessage>.GetProperty( property.Name ).text;
		else
			charname.text = property.Name;
		
		// The prefab is requested from the resource manager under a "Resources/" prefix.
		ResourceManager.Instance.RetrieveObject<GameObject>("Resources/" + property.Prefab);
	}
	
	public void PrintShot(Material mat)
	{
		icon.material = mat;
	}
	
	public void SetModel(GameObject obj)
	{
		model = obj;
		GameUtil.EnableRender(model, false);
	}
	
	public void Reset()
	{
		charname.text = Table<InGameMessageTable, GameMessage>.GetProperty("CHARACTERSELECT_UI_EMPTYSLOT").text;
		level_title.text = string.Empty;
		ProPerty = null;
		icon.material = null;
		level.text = string.Empty;
	}
}
