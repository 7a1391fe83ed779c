/// <summary>
/// Receives game-center gift events: gifts and requests received, the inbox count and a message box text.
/// </summary>
public interface GiftGameCenterListener
{
	void OnGameCenterGiftReceivedListener(int nAmount_);
	void OnGameCenterRequestReceivedListener(int nAmount_);
	void OnGameCenterGiftCountListener(int nCount_);
	void OnGameCenterShowMessageBox(string strData_);
}
