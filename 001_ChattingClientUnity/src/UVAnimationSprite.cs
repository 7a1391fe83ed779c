/*
 * Plays a sprite-sheet animation on a UITexture by stepping its uvRect across an m_TileX by
 * m_TileY grid. Start finds or adds the UITexture, chooses the material and sizes one tile. It
 * then starts the coroutine, unless the frame rate is zero, in which case the whole texture stays
 * shown. OnDestroy stops the coroutine.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class UVAnimationSprite : MonoBehaviour 
{
	public Texture m_Tex; // 자르고자 하는 사진 소스.
	public float m_FrameRate = 0.1f;
	public int m_TileX;
	public int m_TileY;
    public Material m_Material;

	Material m_Mat;
    UITexture m_uiTexture;

	float m_startX;
	float m_startY;

	float m_currentX;
	float m_currentY;

	float m_rateX;
	float m_rateY;

	int m_playX;
	int m_playY;
	
	void Start()
	{
        m_uiTexture = gameObject.GetComponent<UITexture>();
        if (m_uiTexture == null)
        {
            m_uiTexture = gameObject.AddComponent<UITexture>();
            if (m_Material != null)
            {
                m_uiTexture.material = m_Material;
                m_Mat = m_Material;
            }
            else
            {
                Shader shader = Shader.Find("Unlit/Transparent Colored");
                Material mat = new Material(shader);
                m_uiTexture.material = mat;
                m_uiTexture.mainTexture = m_Tex;
                m_Mat = m_uiTexture.material;
            }
        }
        else
            m_Mat = m_uiTexture.material;
        


		// One tile's share of the texture. A 4 by 2 sheet gives 0.25 and 0.5.
		m_rateX = 1.0f / m_TileX;
		m_rateY = 1.0f / m_TileY;

        m_uiTexture.uvRect = new Rect(0.0f, 0.0f, 1.0f, 1.0f);

        m_Mat.mainTextureScale = new Vector2(m_rateX, m_rateY);		
		
		m_playX = 0;
		// Starts on the top row, because UV y grows upward.
		m_playY = (m_TileY - 1);

        if (m_FrameRate == 0.0f)
            return;

		StartCoroutine("UVAnimation");
	}

	IEnumerator UVAnimation()
   {
	   yield return new WaitForSeconds(m_FrameRate);
	   while(true)
	   {
          // Steps left to right, then moves down one row, then wraps back to the top. A 4 by 2
          // sheet runs through row 1, then row 0, then row 1 again.
          m_playX++;
          
          if(m_playX >= m_TileX)
          {
			 m_playX = 0;
		     m_playY--;

		     if(m_playY < 0)
			      m_playY = (m_TileY - 1);
          }
		  
          // For column 2, row 0 on a 4 by 2 sheet, this gives (0.5, 0, 0.25, 0.5).
          m_uiTexture.uvRect = new Rect(m_playX * m_rateX, m_playY * m_rateY, m_rateX, m_rateY);
          	
          yield return new WaitForSeconds(m_FrameRate);
       }

   }

    void OnDestroy()
    {
        StopAllCoroutines(); 
    }
}
