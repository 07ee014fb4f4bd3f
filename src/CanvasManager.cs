using UnityEngine;

/// <summary>
/// The game canvas: the in-game HUD, the tool panel and the window layer.
/// </summary>
public class CanvasManager : MonoBehaviour
{
	public static CanvasManager I;

	public IngameUIHandler m_inGameUIHandler;

	public UIIngameTool m_ingameToolUI;

	public UIWindow m_windowUI;

	private void Awake()
	{
		I = this;
	}

	private void OnDestroy()
	{
		if (I == this)
		{
			I = null;
		}
	}
}
