/*
 * Shows FPS and frame time from a moving average that closes 10% of the gap to each frame's delta;
 * an average of 0.02 s displays 50 FPS and 20 ms.
 */
using UnityEngine;
using UnityEngine.UI;

public class LCFPS : MonoBehaviour
{
	private void Awake()
	{
		this.fpsText.text = "FF<br/>";
	}

	private void Update()
	{
		this.deltaTime += (Time.deltaTime - this.deltaTime) * 0.1f;
		float msPerFrame = this.deltaTime * 1000f;
		float fps = 1f / this.deltaTime;
		string text = "<b>FPS: {0}</b>\n<i>({1}ms per frame)</i>";
		this.fpsText.text = string.Format(text, (int)fps, Global.Round(msPerFrame, 1, false));
	}

	public Text fpsText;

	public float deltaTime;
}
