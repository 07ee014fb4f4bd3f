/*
 * Draws a full-screen texture whose alpha moves each frame by direction × fade speed × speed
 * factor and is clamped to 0..1. Direction -1 fades the cover away and +1 covers the screen.
 * LoadScene and LoadSceneAsync start a fade to +1, and once alpha reaches 1, Update loads the
 * stored scene or lets the async load activate. Callers poll IsDir and IsFinished to follow the
 * fade's progress.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class FadeOutScreen : Singleton<FadeOutScreen>
{
	private void Awake()
	{
		this.m_sceneToLoad = string.Empty;
		this.m_async = null;
		this.m_nFadeDir = -1;
		this.m_fAlpha = 1f;
		this.m_fSpeedFactor = 1f;
	}

	private void Update()
	{
		this.m_fAlpha += this.m_nFadeDir * this.m_fFadeSpeed * this.m_fSpeedFactor * Time.deltaTime;
		this.m_fAlpha = Mathf.Clamp01(this.m_fAlpha);
		if (this.m_nFadeDir < 0)
		{
			// The fade-out stops, setting direction 0, only when alpha is 0 and
			// Global.IsCountToZero(0.5f) also returns true.
			if (this.m_fAlpha <= 0f && Global.IsCountToZero(0.5f))
			{
				this.m_nFadeDir = 0;
			}
		}
		else if (this.m_nFadeDir > 0 && this.m_fAlpha >= 1f)
		{
			// Once the screen is covered, a running async load may activate its scene, which takes
			// the place of the pending load. Until it is done the screen stays covered.
			if (this.m_async != null && !this.m_async.isDone)
			{
				this.m_async.allowSceneActivation = true;
				this.m_sceneToLoad = string.Empty;
				return;
			}
			if (this.m_sceneToLoad != string.Empty)
			{
				SceneManager.LoadScene(this.m_sceneToLoad);
			}
			// The pending scene is cleared after one load so that later frames at full alpha do
			// not load it again.
			this.m_sceneToLoad = string.Empty;
		}
	}

	private void OnGUI()
	{
		if (this.m_fAlpha > 0f)
		{
			GUI.color = new Color(0.5f, 0.5f, 0.5f, this.m_fAlpha);
			GUI.depth = this.m_fDrawDept;
			GUI.DrawTexture(new Rect(0f, 0f, Screen.width, Screen.height), this.m_fadeOutTexture);
		}
	}

	public float BeginFade(int direction, float fSpeedFactor = 1f)
	{
		this.m_nFadeDir = direction;
		this.m_fSpeedFactor = fSpeedFactor;
		// Factors outside (0, 50] fall back to 1, so 0 or 80 both give 1. LoadScene makes no such
		// check.
		if (this.m_fSpeedFactor <= 0f || this.m_fSpeedFactor > 50f)
		{
			this.m_fSpeedFactor = 1f;
		}
		// Returns the alpha change per second, so a full fade takes 1 / result seconds: fade speed
		// 2 with factor 1 gives 0.5 s.
		return this.m_fFadeSpeed * this.m_fSpeedFactor;
	}

	public float LoadScene(string sScene, float speed = 2f)
	{
		this.m_nFadeDir = 1;
		this.m_sceneToLoad = sScene;
		this.m_fSpeedFactor = speed;
		return this.m_fFadeSpeed * this.m_fSpeedFactor;
	}

	public void LoadSceneAsync(string sScene, float speed = 1f)
	{
		this.m_sceneToLoad = sScene;
		this.m_nFadeDir = 1;
		this.m_async = SceneManager.LoadSceneAsync(this.m_sceneToLoad);
		// Activation is held back until Update sees that the screen is fully covered.
		this.m_async.allowSceneActivation = false;
		this.m_fSpeedFactor = speed;
	}

	public void Reset(float fAlpla)
	{
		this.m_nFadeDir = -1;
		this.m_fAlpha = fAlpla;
		this.m_fSpeedFactor = 1f;
	}

	public bool IsDir(int nDir)
	{
		if (this.m_nFadeDir == nDir)
		{
			return true;
		}
		if (nDir < 0)
		{
			return this.m_fAlpha <= 0f;
		}
		return this.m_nFadeDir > 0 && this.m_fAlpha >= 1f;
	}

	public bool IsFinished(int nDir)
	{
		if (nDir < 0 && this.m_fAlpha <= 0f && Global.IsCountToZero(-0.5f))
		{
			return true;
		}
		if (nDir > 0)
		{
			return this.m_fAlpha >= 1f && (this.m_async == null || this.m_async.isDone);
		}
		return false;
	}

	public void LoadTexture()
	{
		this.m_fadeOutTexture = new Texture2D(16, 9);
		for (int i = 0; i < this.m_fadeOutTexture.width; i++)
		{
			for (int j = 0; j < this.m_fadeOutTexture.height; j++)
			{
				this.m_fadeOutTexture.SetPixel(i, j, new Vector4(0f, 0f, 0f, 1f));
			}
		}
		this.m_fadeOutTexture.wrapMode = TextureWrapMode.Clamp;
		this.m_fadeOutTexture.Apply();
	}

	public Texture2D m_fadeOutTexture;

	public float m_fFadeSpeed;

	private float m_fSpeedFactor;

	private int m_fDrawDept;

	private float m_fAlpha;

	private int m_nFadeDir;

	private AsyncOperation m_async;

	private string m_sceneToLoad;
}
