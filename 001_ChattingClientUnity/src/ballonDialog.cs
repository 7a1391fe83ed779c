using UnityEngine;

/// <summary>
/// Types the label's text out a few characters per frame, scrolling so only the last maxlines lines
/// show; the component disables itself once the whole text is shown.
/// </summary>
public class ballonDialog : MonoBehaviour {
    private const int MAX_LINE = 100;
    public Color textcolor;
    public string dialogText;
    private int length;
    private float speed;
    private string diaglog;
    private char[] dialogarray;
    private UILabel m_label;
    private int []offsets;
    private int curline = 0;
    private int startoffset = 0;
    private int maxlines = 4; //받을수있는라인수 4줄까지
    private float displayspeed;

	private void Start () {
        // Set Max Line From Dialog Label
        maxlines = m_label.maxLineCount;
	}

    public void SetText(string dialog)
    {
        displayspeed = 1;

        m_label = GetComponent<UILabel>(); //라벨을 가져오자
        m_label.text = string.Empty; //일단 비우고
        curline = 0;
        speed = 0;
        startoffset = 0;

        // Wrapping first means the '\n' scan below sees the same line breaks the label will draw.
        NGUIText.WrapText(dialog, out dialogText);

        length = dialogText.Length; //길이를 구하고
        dialogarray = dialogText.ToCharArray(); //캐릭터배열로 변경함
        // Holds where each wrapped line starts; at most MAX_LINE line breaks can be recorded.
        offsets = new int[MAX_LINE];

        enabled = true; //컴포넌트 활성화

    }

    private void OnPress(bool ispress)
    {
        displayspeed = ispress ? 5.0f : 1.0f;
    }

	private void Update ()
	{
        // Temp Fix, Display All Text Instantly
        displayspeed = 300.0f;

	    if ((int)speed < length) 
        {
            speed += Time.deltaTime * 15.0f * displayspeed;
        
            if ((int)speed < length && dialogarray[(int)speed] == '\n') //엔터가있다면 offset에 기록해서 다시그림
            {
                // Steps past the newline so the recorded offset is the first character of the next
                // line.
                ++speed;
                offsets[curline++] = (int)speed;

                // Once the box is full, the visible text starts maxlines lines back, so the oldest
                // line scrolls off.
                if (curline >= maxlines)
                {
                    startoffset = offsets[curline-maxlines];
                }
            }

            int addcount = 0; //컬러값 카운트

            if (curline >= maxlines) 
            {
                addcount = CalcColorSkipOffset(dialogText, (((int)speed > length) ? length : (int)speed) - offsets[curline-maxlines]);
                //텍스트 상자가 가득찬경우엔 그라인부터 계산해야하므로 offset으로 현재 라인의 시작점에 전체 문장에서
                //speed를 뺀만큼을 검색해 봐야한다.
                if (addcount > (((int)speed > length) ? length : (int)speed) - offsets[curline-maxlines])
                {
                  	speed += (addcount - (((int)speed > length) ? length : (int)speed) - offsets[curline-maxlines]);
                }               
            }
            else
            {
                addcount = CalcColorSkipOffset(dialogText, (int)speed>length?length:(int)speed);

                if (addcount > ((int)speed > length ? length : (int)speed))
                {
                   speed += ( addcount - ((int)speed > length ? length : (int)speed));
                }
                 
            }

            // Keeps Substring inside the string, since the color-code skips can push speed past
            // the end.
            if (startoffset + (int)speed > dialogText.Length)
            {
                speed = dialogText.Length - startoffset;
            }

            m_label.text = dialogText.Substring(startoffset, (int)speed);
        }
        else 
        {
            // Turning the component off stops Update until SetText enables it again.
            this.enabled = false;
        }
	}

    //COLOR를 위해 ^^
    private int CalcColorSkipOffset(string str, int offset)
    {
        //color는 foor문 8번돔 .. 오래걸림
        if (offset < 0) {
            return offset;
        }

        if (str.Length <= offset) {
            return (offset);
        }

        //Color는 Offset이 '['로 진행중이면 4 진행한다. 이는 4개의 데이타가 있을수있는 경우 
        //즉 마지막에서 ']'로 식별이 불가능 할경우 존재한다. ex.... [^
        //그렇지 않는 경우는 가장 긴 컬러코드가 9자임으로 9만큼 진행하고 그중 식별기호를 찾는다.
        for (int i = 0; i < 8; ++i) //1~7 이내여야함.
        {  
            if (offset + i >= str.Length)
            {
                return offset + i;
            }

            if (i==0)
            {
                // A tag of the form "[x]" starting right here is skipped whole: the result is
                // offset + 3.
                if (str[offset] == '[' && (offset+2) < str.Length && str[offset+2] == ']')
                {
                    return offset + 3;
                }
            }
            else if(i>0)
            {
                if(str[offset+i] == '[')
                {
                     return  offset - 1;
                }
            }

            if (str[offset + i] == ']') {
				if(offset+i-3 > 0)
				{
					if(str[offset + i -2] == '[' )
					{
						return  offset;
					}
					else
					{
						return offset+i+1;
					}
				}
				else
				{
					return  offset + i + 1;
				}
            }
        }

        return offset;
    }

    //로그인 버튼이 두번 눌리지 않도록 하기 위해 추가했어요
    public bool IsDisplayed()
    {
        if (m_label != null && m_label.text == dialogText)
        {
            return true;
        }
        else
        {
            return false;
        }
    }
}
