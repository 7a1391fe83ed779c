/*
 * Splits one texture into m_splitCount strips and reveals them with a staggered scale-up
 * animation. Action calls Init first, which assigns each strip its slice of the texture through
 * uvRect and centres the strips around the panel origin, then restarts the StartAnimation
 * coroutine. The coroutine collapses every strip, then grows a widening run of strips each frame
 * until the last strip in reveal order reaches full scale. That completion is exposed through
 * CheckAnimation. The SPLIT_TYPE bits choose the split axis and the reveal direction.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;

/// <summary>
/// Seizer change map effect.
/// </summary>
public class SeizerChangeMapEffect : MonoBehaviour
{
	/// <summary>
	/// Bit flags: ROW_REVERSE is ROW|REVERSE (1|4) and COL_REVERSE is COL|REVERSE (2|4), so IsType
	/// tests each bit separately.
	/// </summary>
	public enum SPLIT_TYPE
	{
		ROW = 1,
		COL = 2,
		REVERSE = 4,
		ROW_REVERSE = 5,
		COL_REVERSE = 6
	};
	
	public List<UITexture> m_textureList;
	public SPLIT_TYPE m_type = SPLIT_TYPE.COL;
	UIPanel m_myPanel;
	/// <summary>
	/// Replaced in Awake by the size of m_textureList; Init walks this many entries, turning off
	/// those past m_splitCount.
	/// </summary>
	private int MAX_COUNT = 8;
	/// <summary>
	/// Must not exceed the m_textureList count, because indices 0 to m_splitCount-1 are read from
	/// that list.
	/// </summary>
	public int m_splitCount = 8;
	private bool m_checkAnimation = false;
	public float m_aniinterval = 0.001f;
	public float m_anispeed = 50f;
	
	public bool testplay = false;
	public Texture testex;
	
	public SPLIT_TYPE SpliltType{set{m_type = value;}}
	
	/// <summary>
	/// Awake this instance.
	/// </summary>
	void Awake()
	{
		MAX_COUNT = m_textureList.Count;
		m_myPanel = gameObject.GetComponent<UIPanel>();
	}
	
	/// <summary>
	/// Action the specified tex.
	/// </summary>
	/// <param name='tex'>
	/// Tex.
	/// </param>
	public void Action(Texture tex)
	{
		Init(tex);
		
		// Stopping by name first means a second Action restarts the reveal from collapsed strips
		// instead of running two coroutines on the same transforms.
		StopCoroutine("StartAnimation");
		StartCoroutine("StartAnimation");
	}
	
	public bool CheckAnimation{get{return m_checkAnimation;}}
	
	private bool IsType(SPLIT_TYPE type) {
		// Any shared bit counts, so IsType(COL) is true for both COL and COL_REVERSE.
		return (m_type & type) != 0 ? true : false;
	}
	
	/// <summary>
	/// Starts the animation.
	/// </summary>
	/// <returns>
	/// The animation.
	/// </returns>
	IEnumerator StartAnimation()
	{
		List<Transform> m_transList = new List<Transform>();
	
		for (int i = 0; i < m_splitCount; ++i) {
			Transform trans = m_textureList[i].transform;
			
			Vector3 vec = trans.localScale;
			if (IsType(SPLIT_TYPE.COL)) {
				vec.y = 0;
			} else {
				vec.x = 0;
			}
			trans.localScale = vec;
			m_transList.Add(trans);
		}
		
		// How many strips from the starting edge are currently growing; it goes up by one every
		// m_aniinterval seconds and is capped at m_splitCount.
		int controlcount = 1;
		float anitime = m_aniinterval;
		m_checkAnimation = false;
		
		// The strip that finishes last in reveal order; the animation ends only when this one
		// reaches full scale.
		int checkendindex = m_splitCount - 1;
		if (IsType(SPLIT_TYPE.REVERSE)) {
			checkendindex = 0;
		}
		
		while(true)
		{
			int start;
			int end;
			if (IsType(SPLIT_TYPE.REVERSE)) {
				// In reverse the run covers indices start down to end+1. For example, with 8
				// strips and controlcount 2 it grows strips 7 and 6, and it stops when i drops to
				// 5.
				start = m_splitCount - 1;
				end = m_splitCount - controlcount -1;
			}
			else {
				start = 0;
				end = controlcount;
			}
			
			for (int i = start; ; ) {
				Vector3 vec = m_transList[i].localScale;
				if (IsType(SPLIT_TYPE.COL) && vec.y < 1f) {
					// Growth is frame-rate scaled. At speed 50 and a deltaTime near 0.0167 a strip
					// gains about 0.83 per frame, so it fills in about two frames.
					vec.y += Time.deltaTime * m_anispeed;
					if (vec.y >= 1f) {
						vec.y = 1f;
						if (i == checkendindex) {
							m_checkAnimation = true;
						}
					}
				}
				else if (IsType(SPLIT_TYPE.ROW) && vec.x < 1f) {
					vec.x += Time.deltaTime * m_anispeed;
					if (vec.x >= 1f) {
						vec.x = 1f;
						if (i == checkendindex) {
							m_checkAnimation = true;
						}
					}
				}
				m_transList[i].localScale = vec;
				
				// CheckCondition steps i toward end and returns false once the run is done. The
				// first index is always processed before the check.
				if (!CheckCondition(ref i, end, IsType(SPLIT_TYPE.REVERSE))) {
					break;
				}
			}
				
			anitime -= Time.deltaTime;
			if (anitime <= 0) {
				anitime = m_aniinterval;
				controlcount++;
				if (controlcount > m_splitCount) {
					controlcount = m_splitCount;
				}
			}
			
			if (m_checkAnimation) {
				break;
			}
			yield return null;
		}
	}
	
	/// <summary>
	/// Moves i by one in the reveal direction, then reports whether it is still inside the run:
	/// below end going forward, above end going backward.
	/// </summary>
	private bool CheckCondition(ref int i, int end, bool isreverse) {
		if (isreverse) {
			i--;
		}else {
			i++;
		}
			
		if (isreverse) {
			if(i <= end) {
				return false;
			}
		}else {
			if(i >= end) {
				return false;
			}
		}
		return true;
	}
	
	// Update is called once per frame
	void Update ()
	{
		if (!testplay) {
			return;
		}
		// Cleared at once so that one inspector toggle triggers exactly one Action.
		testplay = false;
		
		Action(testex);
	}
	
	/// <summary>
	/// Init the specified tex.
	/// </summary>
	/// <param name='tex'>
	/// Tex.
	/// </param>
	void Init(Texture tex)
	{
		// Reset here so that a caller polling CheckAnimation does not see the previous run's
		// completion.
		m_checkAnimation = false;
		
		float startx = 0;
		float starty = 0;
		float width = 1f / (float)m_splitCount;
		float height = 1f / (float)m_splitCount;
		
		// Offset that centres the strips. With 8 strips it is 3.5, so strip 0 sits at -3.5 strip
		// sizes and strip 7 at +3.5.
		float halfcount = m_splitCount / 2f - 0.5f;// 기준 가운데
		
		for (int i = 0; i < MAX_COUNT; i++)
		{
			if (i < m_splitCount) {
				GameObject m_obj = m_textureList[i].gameObject;
				m_obj.SetActive(true);
				
				m_textureList[i].mainTexture = tex;
				
				Rect _rect = m_textureList[i].uvRect;
				_rect.x = startx;
				_rect.y = starty;
				// COL gives full-width horizontal bands stacked by height; otherwise the bands are
				// vertical, each covering full height and a width fraction.
				_rect.width = IsType(SPLIT_TYPE.COL) ? 1f : width;
				_rect.height = IsType(SPLIT_TYPE.COL) ? height : 1f;
				m_textureList[i].uvRect = _rect;
				
				if (IsType(SPLIT_TYPE.COL)) {
					starty += height;	
				}else {
					startx += width;	
				}
				
				UIAspectTexture _move = m_obj.GetComponent<UIAspectTexture>();
				
				_move.WIDTH_RATE = IsType(SPLIT_TYPE.COL) ? 1f : width;
				_move.HEIGHT_RATE = IsType(SPLIT_TYPE.COL) ? height : 1f;
				_move.SetAspect(m_myPanel, m_textureList[i]);
				
				// The offset is computed from the widget's width or height, read after SetAspect
				// has been called on it.
				Vector3 vec = m_obj.transform.localPosition;
				if (IsType(SPLIT_TYPE.COL)) {
					vec.x = 0;
					vec.y = i * m_textureList[i].height - m_textureList[i].height * halfcount;
				}else {
					vec.x = i * m_textureList[i].width - m_textureList[i].width * halfcount;
					vec.y = 0;
				}
				m_obj.transform.localPosition = vec;
				
			}
			else {
				m_textureList[i].gameObject.SetActive(false);
			}
		}
	}
}
