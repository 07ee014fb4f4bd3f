/// <summary>
/// Seven placement values numbered implicitly, from Top as 0 to Center as 6.
/// </summary>
public enum AD_POS
{
	Top,
	Bottom,
	TopLeft,
	TopRight,
	BottomLeft,
	BottomRight,
	Center
}
