/// <summary>
/// The windows UIWindow can show, as indices into its window list.
/// </summary>
public enum WindowType
{
	SHOP
}
