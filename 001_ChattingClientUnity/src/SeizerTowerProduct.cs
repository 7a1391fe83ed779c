/*
 * Shows a short-lived popup for a tower's produced resource. Init fills the resource icon, the
 * "name X count" text and a fixed message, plays the popup animation, then a coroutine polls every
 * 0.1 s until that animation ends and destroys the object; disabling it earlier destroys it as
 * well.
 */
using UnityEngine;
using System.Collections;

public class SeizerTowerProduct : MonoBehaviour
{
    private const string ANIM_NAME = "tower_popup_a";

    public UISprite m_Sprite;
    public UILabel m_LabelDesc;
    public UILabel m_LabelText;

    private Animation m_myAnim;

    public void Init(SeizerTowerInfoProperty property, int count)
    {
        m_Sprite.spriteName = SeizerTowerIcon.GetResourceSpriteName(property.ResourceType);
        m_LabelDesc.text = string.Format("{0} X {1}", SingletonMonoBehaviour<SeizerManager>.Instance.GetResourceName(property.ResourceType), count);
        m_LabelText.text = Table<InGameMessageTable, GameMessage>.GetProperty("TOWER_POPUP_PRODUCTMSG").text;

        m_myAnim = GetComponent<Animation>();
        m_myAnim.Play(ANIM_NAME);

        // Stopping by name first keeps a repeated Init from running two polling loops at once.
        StopCoroutine("StartDestroy");
        StartCoroutine("StartDestroy");
    }

    private IEnumerator StartDestroy()
    {
        while (true)
        {
            if (m_myAnim.IsPlaying(ANIM_NAME) == false)
            {
                break;
            }
            yield return new WaitForSeconds(0.1f);
        }
        Destroy(gameObject);
    }

    private void OnDisable()
    {
        StopAllCoroutines();
        Destroy(gameObject);
    }
}
