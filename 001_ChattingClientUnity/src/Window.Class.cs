using UnityEngine;
using System;
using System.Collections.Generic;


/// <summary>
/// UI창 구조체
/// </summary>
[Serializable]
public class Window
{
    /// <summary>
    /// -1 until an index is assigned.
    /// </summary>
    private int windowIndex;
    public List<UICamera> controll;
    public List<UIPanel> panel;
	// 윈도우UI 구분.
	public List<GameObject> subwindow;
	public GameSeqence sequence;
    public bool isdefault;
    public bool isModal;
	/// <summary>
	/// Marks windows that the panel rearranging script brings to the front.
	/// </summary>
	public bool isArraged;  // 라이트 배치(앞에 배치) Panel 배치변경 함수에 스크립트에 반응 스크립트.
    public bool isMessageBox;
	// 윈도우 인덱스 설정
    public int WindowIndex
    {
        get{ return windowIndex;}
        set{ windowIndex = value;}
    }
	public Window()
	{
		windowIndex = -1;
    }
}
