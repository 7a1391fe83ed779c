using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The modal window's root (WindowManager.Modalbase). It holds one dialog per ModalType, shows the
/// one asked for, fills its text and runs the callbacks its buttons ask for: the dialogs send
/// "OnOK", "OnCancel" and "CallBackPlay" to it.
/// </summary>
public class UIModal : MonoBehaviour
{
	// Child names inside a dialog: the message label and the two standard buttons, whose first
	// label holds the button text.
	const string TEXT_LABEL = "Label_Text";
	const string TITLE_LABEL = "Label_Title";
	const string OK_BUTTON = "Button_OK";
	const string CANCEL_BUTTON = "Button_NO";

	/// <summary>
	/// Parent of dialogs made at run time (GameObjGenerator.GenerateModal).
	/// </summary>
	public GameObject m_ModalPanel;

	/// <summary>
	/// The dialogs, indexed by ModalType; an entry may be missing when its asset is not there.
	/// </summary>
	public List<GameObject> m_ModalList = new List<GameObject>();

	public Callback callbackOnOk;
	public Callback callbackOnCancel;

	/// <summary>
	/// Run by the back key (ActionBackButton) before the dialog closes.
	/// </summary>
	public Callback CallBackFunc;

	public int GetModalListCount()
	{
		return m_ModalList.Count;
	}

	public GameObject GetModal(ModalType type)
	{
		int index = (int)type;
		if (index < 0 || index >= m_ModalList.Count)
			return null;

		return m_ModalList[index];
	}

	/// <summary>
	/// The dialog's component of type T, or null when the dialog or the component is missing.
	/// </summary>
	public T GetModalList<T>(ModalType type) where T : Component
	{
		GameObject modal = GetModal(type);
		if (modal == null)
			return null;

		T comp = modal.GetComponent<T>();
		return comp != null ? comp : modal.GetComponentInChildren<T>();
	}

	/// <summary>
	/// Shows the dialog of this type, hides the others and forgets the last dialog's callbacks.
	/// </summary>
	public void SetActiveRecursively(ModalType type)
	{
		callbackOnOk = null;
		callbackOnCancel = null;
		CallBackFunc = null;

		for (int i = 0; i < m_ModalList.Count; ++i)
		{
			if (m_ModalList[i] != null)
				m_ModalList[i].SetActive(i == (int)type);
		}
	}

	/// <summary>
	/// True while the modal window is the top of WindowManager's focus stack.
	/// </summary>
	public bool IsActivitedModal()
	{
		LinkedListNode<Window> top = WindowManager.Instance.WindowFocus.Last;
		return top != null && top.Value.isModal;
	}

	public void SetModalText(ModalType type, string text)
	{
		SetModalText(type, text, string.Empty, string.Empty);
	}

	/// <summary>
	/// Puts text in the dialog's message label; a null or empty button or title text keeps the
	/// dialog's own.
	/// </summary>
	public void SetModalText(ModalType type, string text, string oktext, string canceltext, string titletext = null)
	{
		GameObject modal = GetModal(type);
		if (modal == null)
			return;

		// A dialog that declares its message label is written there (the message popup through its
		// own SetModalType); others by child name.
		UIPopupMessageModal popup = GetModalList<UIPopupMessageModal>(type);
		if (popup != null)
			popup.SetModalType(UIPopupMessageModal.MessageType.MessageType_Message, null, text);
		else
		{
			UIPoupMessageModal refs = GetModalList<UIPoupMessageModal>(type);
			UILabel label = refs != null ? refs.m_MessageLabel : FindLabel(modal.transform, TEXT_LABEL);
			if (label == null)
				label = modal.GetComponentInChildren<UILabel>();
			if (label != null)
				label.text = text;
		}

		SetButtonText(modal.transform, OK_BUTTON, oktext);
		SetButtonText(modal.transform, CANCEL_BUTTON, canceltext);

		UILabel title = FindLabel(modal.transform, TITLE_LABEL);
		if (title != null && !string.IsNullOrEmpty(titletext))
			title.text = titletext;
	}

	/// <summary>
	/// Message text plus two buttons named by key (e.g. "Button_Yes"), each given its text.
	/// </summary>
	public void SetModalText(ModalType type, string text, string key1, string text1, string key2, string text2)
	{
		SetModalText(type, text, null, null);

		GameObject modal = GetModal(type);
		if (modal == null)
			return;

		SetButtonText(modal.transform, key1, text1);
		SetButtonText(modal.transform, key2, text2);
	}

	/// <summary>
	/// The back key: runs the back callback once and closes the dialog.
	/// </summary>
	public void ActionBackButton()
	{
		Callback call = CallBackFunc;
		CallBackFunc = null;
		if (call != null)
			call();

		WindowManager.Instance.FallBack();
	}

	// The dialog is closed before a callback runs, so a callback may open the next dialog.
	void OnOK()
	{
		Callback call = callbackOnOk;
		callbackOnOk = null;
		WindowManager.Instance.FallBack();
		if (call != null)
			call();
	}

	void OnCancel()
	{
		Callback call = callbackOnCancel;
		callbackOnCancel = null;
		WindowManager.Instance.FallBack();
		if (call != null)
			call();
	}

	/// <summary>
	/// Sent by a dialog that has closed itself: runs the OK callback it was opened with.
	/// </summary>
	void CallBackPlay()
	{
		Callback call = callbackOnOk;
		callbackOnOk = null;
		if (call != null)
			call();
	}

	static void SetButtonText(Transform root, string key, string text)
	{
		if (string.IsNullOrEmpty(key) || string.IsNullOrEmpty(text))
			return;

		Transform button = FindChild(root, key);
		if (button == null)
			return;

		UILabel label = button.GetComponentInChildren<UILabel>();
		if (label != null)
			label.text = text;
	}

	static UILabel FindLabel(Transform root, string name)
	{
		Transform t = FindChild(root, name);
		return t == null ? null : t.GetComponent<UILabel>();
	}

	// Depth-first search of the whole hierarchy below root.
	static Transform FindChild(Transform root, string name)
	{
		for (int i = 0; i < root.childCount; ++i)
		{
			Transform child = root.GetChild(i);
			if (child.name == name)
				return child;

			Transform found = FindChild(child, name);
			if (found != null)
				return found;
		}
		return null;
	}
}
