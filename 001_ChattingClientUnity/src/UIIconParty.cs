/*
 * A party member icon with HP and MP gauges, a level, a heart count and a profile picture. The
 * picture is either a downloaded texture or the class sprite. m_loadkakao records whether a
 * download was requested and has not failed, and ResetKakaoObject uses it to choose which of the
 * two to show.
 */
using UnityEngine;

public class UIIconParty : UIIconSlot
{
	public GameObject m_Heart;
	public Gauge hpslider;
	public Gauge mpslider;
	public UITexture faceShot;
	public UISprite ClassSprite;
	public UILabel m_LevelLabel;
	public UILabel m_HeartLabel;
	bool m_loadkakao = false;
	
	public void SetHeartCount( ushort count )
	{
		if( m_HeartLabel == null )
			return;
		m_HeartLabel.text = count.ToString();
	}
	
	public void SetLevelCount( ushort level )
	{
		if(m_LevelLabel == null )
			return;
		
		// The stored level is shown one higher, e.g. 4 is shown as "5".
		m_LevelLabel.text = string.Format("{0}" , level + 1 );
	}
	
	void LoadFailWWW()
	{
		faceShot.gameObject.SetActive( false );
		ClassSprite.gameObject.SetActive( true );
		ClassSprite.spriteName = FriendManager.KaoEmpty;
		m_loadkakao = false;
	}
	
	public void SetKakaoUrl( string url )
	{
		m_loadkakao = true;
		// A null or empty URL falls back to the empty-profile sprite straight away.
		if( string.IsNullOrEmpty( url ) == true )
		{
			LoadFailWWW();	
		}
		else
		{
			ClassSprite.gameObject.SetActive( false );
			faceShot.gameObject.SetActive( true );			
			
			DownloadTexture download = faceShot.gameObject.GetComponent<DownloadTexture>();
			// An existing DownloadTexture is reused, and one is added only if none is attached.
			if( download == null )
				download = faceShot.gameObject.AddComponent<DownloadTexture>();
			
			// LoadFailWWW is passed as the failure callback, so a failed download switches back to
			// the sprite and clears the flag.
			PartyManager.Instance.WaitForTexture(download, ClassSprite, url, null, LoadFailWWW );
		}
	}
	
	void ResetKakaoObject()
	{
		if( m_loadkakao == false )
		{
			faceShot.gameObject.SetActive( false );
			ClassSprite.gameObject.SetActive( true );
		}
		else
		{
			ClassSprite.gameObject.SetActive( false );
			faceShot.gameObject.SetActive( true );
		}
	}
	
	public void SetDisable()
	{
		if( m_Heart == null )
			return;
		
		if( WorldManager.Instance.IsBattleField( WorldManager.BattleMod.BattleMod_PVPKillState ) )
		{
			m_Heart.SetActive( false );
		}
		else
		{
			m_Heart.SetActive( false );
		}
	}
	
	public virtual void ResetState(){
		ResetKakaoObject();
	}
	
	/// <summary>
	/// An empty virtual Update that subclasses can override.
	/// </summary>
	protected virtual void Update()
	{
		
	}
}
