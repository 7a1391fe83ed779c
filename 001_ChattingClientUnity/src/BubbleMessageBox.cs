/*
 * Shows a text bubble: the label takes the string and the background sprite is resized to the
 * label's printed size, and an empty string deactivates the bubble.
 */
using UnityEngine;

public class BubbleMessageBox : MonoBehaviour
{
    public UISprite m_BG;
    public UILabel m_Text;

    public void SetText(string str)
    {
        m_Text.text = str;

        if (str == string.Empty)
        {
            gameObject.SetActive(false);
        }

        // 폰트의 크기에 따라 배경 조절
        int width = (int)m_Text.printedSize.x;
        int height = (int)m_Text.printedSize.y;
        m_BG.width = width;
        m_BG.height = height;
    }


}
