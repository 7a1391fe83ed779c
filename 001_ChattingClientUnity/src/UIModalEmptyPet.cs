/*
 * Modal whose OK runs the caller-set OnClickFunc, and whose equip action falls back one window and
 * then opens pet admin.
 */
using UnityEngine;

public class UIModalEmptyPet : ModalPanel
{
    public delegate void OnClickOKDelegate();
    public OnClickOKDelegate OnClickFunc;

    private void OnClickOK()
    {
        OnClickFunc();
    }

    private void OnClickEquipPet()
    {
        WindowManager.Instance.FallBack();
        
        IngamePlay.Instance.GotoPetAdmin();
    }

}
