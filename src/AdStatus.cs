/// <summary>
/// Status values where Invalid is -1, so Requesting is 0 and LeavingApplication is 7.
/// </summary>
public enum AdStatus
{
	Invalid = -1,
	Requesting,
	Loaded,
	FailedToLoad,
	Opened,
	Started,
	Closed,
	Shown,
	LeavingApplication
}
