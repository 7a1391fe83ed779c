/// <summary>
/// Serializable server choices counting up from DEVELOP_SERVER 0, with LIVE_SERVER at 7.
/// </summary>
[System.Serializable]
public enum CHECK_SERVER
{
	DEVELOP_SERVER		= 0
	, PLAN_SERVER
	, BELBENOR_SERVER
	, ZENLANIX_SERVER
	, DALVOVIA_SERVER
	, QA_SERVER
	, IOS_QA_SERVER
	, LIVE_SERVER
	, ETC3
	, ETC4
	, ETC5		
}
