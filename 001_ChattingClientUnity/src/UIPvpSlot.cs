/*
 * Shows one PvP opponent slot: name label, class info, fight result sprite and a selection tint.
 * Start caches every child UISprite with its colour. The Selection setter depends on those cached
 * arrays, so it must not run before Start. SetProperty sets the character name and requests the
 * character prefab from the resource manager.
 */
using UnityEngine;
using System.Collections;

public class UIPvpSlot : MonoBehaviour {

    public UILabel charname;
    public UILabel level;
    public UILabel classname;
    public UITexture icon;
    public UISprite classIcon;
	public UISprite resultsprite;
    public EquipSet itemlist;
    public GameObject rootwondow;

    public long UID;
    public uint Rank;
	private int fightresult;
  
    private CharacterProperty property;

	public static Quaternion m_quad = Quaternion.Euler(0, 180, 0);

	private IEnumerator modelwaitenum = null;

	private UISprite[] spritelist = null;
	private Color[] orgcolor = null;
	private bool selection = false;
	
	public int Fightresult
	{
		set
		{
			// LOSE and WIN pick the sprite; any value other than NONE turns the result sprite on,
			// keeping the previous sprite name for other values.
			if( value == (int)FIGHT_RESULT_TYPE.LOSE )
			{
				resultsprite.spriteName = "Lose";
			}
			else if( value == (int)FIGHT_RESULT_TYPE.WIN )
			{
				resultsprite.spriteName = "Win";
			}
			if( value != (int)FIGHT_RESULT_TYPE.NONE )
			{
				resultsprite.enabled = true;
			}
			else
			{
				resultsprite.enabled = false;
			}
			fightresult = value;
		}
		get{ return fightresult; } 
	}

	public bool Selection
	{
		set
		{
			// Turning selection on tweens every child sprite to half grey; turning it off tweens
			// each one back to the colour that has the same index in orgcolor.
			int i =0 ;
			foreach( UISprite sprite in spritelist )
			{
				if( value )
				{
					TweenColor tc 
						= TweenColor.Begin( sprite.gameObject, 0.5f, new Color(0.5f, 0.5f, 0.5f, 1.0f) );
					tc.style = UITweener.Style.Once;
				}
				else
				{
					TweenColor.Begin( sprite.gameObject, 0.1f, orgcolor[i++]  );
				}
			}
			selection = value;
		}
		get{ return selection; }
	}
	
	public CharacterProperty ProPerty
	{
		set
		{
			property = value;
		}
		get
		{
			return property;
		}
	}

	// Use this for initialization
	void Start () 
	{
		 // Sprites and colours are stored in the same order, so index i in orgcolor belongs to
		 // spritelist[i]; sprites added to the slot later are not tinted.
		 spritelist = this.GetComponentsInChildren<UISprite>();
		 orgcolor = new Color[spritelist.Length];
		int i = 0;
		foreach(UISprite sprite  in spritelist)
		{
			orgcolor[i++] = sprite.color;
		}
	}
	
    void SetProperty( CharacterProperty prop ) 
    {
        property = prop;

        charname.text = prop.Name;
		// The returned object is not kept here; the call only loads the prefab under the Resources
		// path.
		ResourceManager.Instance.RetrieveObject<GameObject>( string.Format( "Resources/{0}", prop.prefab ) );
	}
}
