// One gift of the activity-gift screen handed to RecvItem.UISetting, which shows nothing of it yet.
public class ActivityGiftInfo
{
}
