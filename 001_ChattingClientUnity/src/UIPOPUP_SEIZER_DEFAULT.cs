/*
 * Base for seizer popups: holds the star sprite format and forwards OK and cancel clicks to the
 * modal base.
 */
using UnityEngine;

public class UIPOPUP_SEIZER_DEFAULT : ModalPanel 
{
    protected const string STAR_NAME = "Star_{0:D02}";

    // btn function
    public void OnClickOk()
    {
        WindowManager.Instance.Modalbase.SendMessage("OnOK");
    }

    public void OnClickNo()
    {
        WindowManager.Instance.Modalbase.SendMessage("OnCancel");
    }
}
