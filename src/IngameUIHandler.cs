using UnityEngine;

/// <summary>
/// The HUD while sawing: the screw and key counters, the more-screws button and the skin hint hand.
/// </summary>
public class IngameUIHandler : MonoBehaviour
{
	public UISetupButton m_btnMoreScrew;

	public UIOnOff m_keys;

	public UIOnOff m_screws;

	public Transform m_skinHand;

	/// <summary>
	/// The first cut ends the tutorial.
	/// </summary>
	public void OnFirstHit()
	{
		Tutorial.Hide();
	}
}
