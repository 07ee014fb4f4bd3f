using UnityEngine;

/// <summary>
/// A row of paper buttons. Every live list is in UIPool, so one call can scroll them all.
/// </summary>
public class LCUIPaperList : MonoBehaviour
{
	public static UIPool<LCUIPaperList> UIPool = new UIPool<LCUIPaperList>();

	private void Awake()
	{
		LCUIPaperList.UIPool.Add(this);
	}

	private void OnDestroy()
	{
		LCUIPaperList.UIPool.Remove(this);
	}

	/// <summary>
	/// Moves the buttons sideways by offset.
	/// </summary>
	public void ScrollButtons(int offset)
	{
		this.transform.localPosition += new Vector3(offset, 0, 0);
	}
}
