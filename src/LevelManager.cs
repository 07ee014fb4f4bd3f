/*
 * Runs one sawing level. SetUp spawns the level, its diamonds, an optional key and the screw
 * state, then Update reads the mouse or touch every frame. While the saw is in BeforeStart, a tap
 * starts play. After that, dragging down from the press point pushes m_sawDistance negative, and
 * its size against the level's m_minProgressDistance sets the saw's progress and triggers Win. Saw
 * collisions cost lives through OnCollideWithSaw until MAX_HITS loses the level. Win and Lose both
 * set m_isGameFinished, and the coroutines they start show the result UI before NextLevel reloads
 * the level scene.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using PathCreation.Examples;
using TMPro;
using UnityEngine;

public partial class LevelManager : MonoBehaviour
{
	public const float BONUS_SCREW_COINS = 5f;

	public const float BONUS_DIS_COINS = 1f;

	public const float BONUS_PAINT_COINS = 0.75f;

	public const int MAX_HITS = 3;

	public static bool USE_ROBOT;

	public static LevelManager I;

	private const float SAW_SPEED = 6f;

	private const float DIS_BACK = 1.25f;

	public static int LAYER_OBSTACLE_ID;

	public static int LAYER_DIAMOND_ID;

	public static int LAYER_WOOD_OBJ_ID;

	public static int LAYER_SAW_OBJ_ID;

	public static int LAYER_KEY_ID;

	public TransfromMovHelper m_boardViewHandler;

	public TransfromMovHelper m_cameraView;

	public Transform m_levelHolder;

	public WoodSaw m_saw;

	public LazeRobot m_lazerRobot;

	public Transform m_sawMarker;

	[NonSerialized]
	[HideInInspector]
	public LevelEntity m_currLevel;

	/// <summary>
	/// Set from the level's WoodSaw in SetUp, then only lowered by dragging and clamped to at most
	/// 0; its absolute value is the distance the saw has travelled.
	/// </summary>
	private float m_sawDistance;

	private float m_sawDesiredDistance;

	private float m_minSawDistance;

	private bool m_isGameReady;

	private bool m_isGameFinished;

	public GameObject m_ui;

	public GameObject m_homeUI;

	public GameObject m_winUI;

	public GameObject m_loseUI;

	public GameObject m_bonusUI;

	public GameObject m_gameplayLight;

	public GameObject m_finishedLight;

	public BGHandler m_bgColHandler;

	public UILevelProgress m_lvlProgress;

	public TMP_Text m_lvlCompletedText;

	public TMP_Text m_lvlFailedText;

	public TMP_Text m_bonusDiamondCollectedText;

	public UITipHandler m_tipHandler;

	public LifeHandler m_lifeHandler;

	public WorldPosPaintHandler m_painter;

	private float m_timer;

	private bool m_isTransitionFinished;

	public TransfromMovHelper.View m_homeView;

	public TransfromMovHelper.View m_gameplayView;

	public TransfromMovHelper.View m_winView;

	public CombineEffect m_winEffect;

	public CombineEffect m_lazeDustEffect;

	public CombineEffect m_sawDustEffect;

	private CombineEffect m_dustEffect;

	public GameObject m_laserSmoke;

	/// <summary>
	/// Cooldown after a saw collision: while it is above 0, further collisions are ignored. Update
	/// counts it down.
	/// </summary>
	private float m_shakeTimer;

	private Transform m_finalObjHolder;

	private bool m_isFirstCutStarted;

	public TextPopupHandler m_textPopupHandler;

	/// <summary>
	/// Lower reference for the drag clamp: m_sawDistance may not go more than 5.25 below it in a
	/// single run of play.
	/// </summary>
	private float m_lastSawCutDistance;

	private float m_maxSawCutDistance;

	private bool m_isBonusLevel;

	[Header("Diamond")]
	public Diamond m_diamondPrefab;

	private List<Diamond> m_diamonds;

	private List<Diamond> m_diamondPool;

	private List<Diamond> m_collectedDiamonds;

	public Transform m_diamondWorldMarker;

	public Transform m_keyWorldMarker;

	public Transform m_diamondWorldCenterMarker;

	public Transform m_drillHolder;

	public IndicatorTrail m_indicatorTrail;

	public UIKeys m_keysUI;

	public UIDiamondText m_diamondUI;

	private int m_beforeLevelDiamond;

	private UIHome m_homeMenu;

	public ScrewDriller m_driller;

	private Key m_key;

	/// <summary>
	/// Number of saw hits taken this level; MAX_HITS of them lose the level.
	/// </summary>
	private int m_hitCount;

	private bool m_isTouched;

	private Vector3 m_mouseStartPos;

	private float m_stateTimer;

	private float m_screwTimer;

	private Vector3 m_screwVel;

	private Vector3 m_lookAtPos;

	/// <summary>
	/// Seconds of continuous holding between screw refreshes in Update.
	/// </summary>
	public const float SCREW_LIMIT_TIMER = 1.35f;

	/// <summary>
	/// Read once in SetUp; UpdateScrew shows or hides the screw from this value.
	/// </summary>
	private int m_screwCount;

	private static Plane _plane;

	private const string COOL_TEXT_1 = "Good!";

	private const string COOL_TEXT_2 = "Cool!";

	private const string COOL_TEXT_3 = "Nice!";

	private const string COOL_TEXT_4 = "Great!";

	private const string COOL_TEXT_5 = "Super!";

	private const string COOL_TEXT_6 = "PERFECT!";

	private const string COOL_TEXT_7 = "EXCELLENT!";

	private const string WITH_AD_FORMAT = "{0}<size=85%>\nWith Ad</size>";

	private const string WITH_AD_FORMAT2 = "{0}<size=85%>\n<color=#414141>With Ad</color></size>";

	private void Awake()
	{
		// Assigned in Awake so other scripts can reach the instance from their Start, which Unity
		// runs after every Awake.
		I = this;
	}

	private void Start()
	{
		SetUp();
	}

	private void SetUp()
	{
		m_currLevel = SpawnerManager.I.SpawnLevel(m_levelHolder);
		UpdateSkin(reset: false);
		// The saw's starting distance comes from the WoodSaw on the level's wood part, so that
		// component must be present.
		m_minSawDistance = m_currLevel.Woodpart.GetComponent<WoodSaw>().m_distance;
		m_sawDistance = m_minSawDistance;
		m_lastSawCutDistance = m_minSawDistance;
		m_diamonds = new List<Diamond>();
		m_diamondPool = new List<Diamond>();
		m_collectedDiamonds = new List<Diamond>();
		// The list of collected diamonds must exist before any diamond can be collected or handed
		// out.
		SpawnDiamonds(m_currLevel);
		m_beforeLevelDiamond = SaveDataManager.GetDiamondNumber();
		for (int i = 0; i < m_currLevel.ListOfParts.Length; i++)
		{
			m_currLevel.ListOfParts[i].OnAfterLevelStart();
		}
		m_screwCount = Data_Handler.GetScrewCount();
		// Only level 1 places the driller, at the world origin.
		if (m_currLevel.Level == 1)
		{
			m_driller.Setup(Vector3.zero, inRamp: false);
		}
		m_keyWorldMarker.gameObject.SetActive(value: false);
		if (m_currLevel.m_hasKey)
		{
			m_key = UnityEngine.Object.Instantiate(m_currLevel.m_keyPrefab, m_currLevel.m_keyPos.position, Quaternion.identity, m_levelHolder);
			m_key.SetUp();
		}
		// Shows or hides the saw's screw from the saved screw count before play begins.
		UpdateScrew();
		// OnGameReady hides the home menu at the first tap.
		m_homeMenu = FindObjectOfType<UIHome>();
	}

	private void SpawnDiamonds(LevelEntity part)
	{
		// Each placement transform gets one diamond, and each diamond goes into both the full list
		// and the reuse pool.
		for (int i = 0; i < part.m_diamondPlacementList.Length; i++)
		{
			Diamond diamond = UnityEngine.Object.Instantiate(m_diamondPrefab, part.m_diamondPlacementList[i].position, Quaternion.identity, m_levelHolder);
			diamond.transform.rotation = part.m_diamondPlacementList[i].rotation;
			diamond.SetUp();
			m_diamonds.Add(diamond);
			m_diamondPool.Add(diamond);
		}
	}

	/// <summary>
	/// Spawns number diamonds 2 units above pos in their inactive state. Each one is taken from the
	/// pool where possible.
	/// </summary>
	public void GiveDiamonds(Vector3 pos, int number)
	{
		Vector3 b = Vector3.up * 2f;
		for (int i = 0; i < number; i++)
		{
			Diamond diamondObj = GetDiamondObj();
			diamondObj.transform.position = pos + b;
			diamondObj.ToInactivePos();
			diamondObj.ShowInactiveIcon();
		}
		UITopInfo.Show();
	}

	/// <summary>
	/// Marking the diamond as collected removes it from reuse by GetDiamondObj. Once this level's
	/// collected count reaches the saved total, the save records that every diamond has been
	/// collected.
	/// </summary>
	public void CollectDiamond(Diamond d, float delay = -1f)
	{
		d.isCollected = true;
		m_collectedDiamonds.Add(d);
		d.Collect(delay);
		if (m_collectedDiamonds.Count >= (int)SaveDataManager.GetTotalDiamond())
		{
			SaveDataManager.SetAllDiamondCollected();
		}
	}

	/// <summary>
	/// Returns the first pooled diamond that is not yet collected, which may be one already placed
	/// in the level. A new one is instantiated and pooled only when every pooled diamond is
	/// collected.
	/// </summary>
	private Diamond GetDiamondObj()
	{
		for (int i = 0; i < m_diamondPool.Count; i++)
		{
			if (!m_diamondPool[i].isCollected)
			{
				return m_diamondPool[i];
			}
		}
		Diamond diamond = UnityEngine.Object.Instantiate(m_diamondPrefab, m_levelHolder);
		diamond.SetUp();
		m_diamonds.Add(diamond);
		m_diamondPool.Add(diamond);
		return diamond;
	}

	private void Update()
	{
		// The collision cooldown runs down whether or not a level is loaded.
		if (m_shakeTimer > 0f)
		{
			m_shakeTimer -= Time.deltaTime;
		}
		if (m_currLevel != null)
		{
			switch (WoodSaw.I.state)
			{
			case WoodSaw.State.BeforeStart:
				// The first press records the start point that dragging is measured from, sets the
				// saw up and runs OnGameReady.
				if (Input.GetMouseButtonDown(0))
				{
					m_mouseStartPos = Input.mousePosition;
					WoodSaw.I.SetUp();
					OnGameReady();
				}
				break;
			case WoodSaw.State.Playing:
				if (Input.GetMouseButtonDown(0))
				{
					m_mouseStartPos = Input.mousePosition;
					m_isTouched = true;
					m_saw.m_isVisible = true;
					m_stateTimer = 0f;
				}
				else if (Input.GetMouseButtonUp(0))
				{
					m_isTouched = false;
					m_saw.m_isVisible = false;
				}
				else if (m_isTouched)
				{
					m_stateTimer += Time.deltaTime;
				}
				if (Input.GetMouseButton(0))
				{
					// Only a downward drag counts, because an upward one clamps to 0, and a drag
					// is capped at 32% of the screen height. The step is dt * min(drag,3)/3 *
					// drag, so drags under 3 pixels are damped. For example, at dt 0.02 a 30-pixel
					// drag moves 0.6 units, while a 1.5-pixel drag moves 0.015.
					float drag = Mathf.Clamp(m_mouseStartPos.y - Input.mousePosition.y, 0f, Screen.height * 0.32f);
					float factor = Mathf.Clamp(drag, 0f, 3f);
					factor /= 3f;
					float step = Time.deltaTime * 1f * factor;
					step *= drag;
					m_sawDistance -= step;
					if (step > 0f && !m_isFirstCutStarted)
					{
						OnFirstCutStarted();
					}
					// Keeps the distance at or below 0 and no more than 5.25 below
					// m_lastSawCutDistance.
					m_sawDistance = Mathf.Clamp(m_sawDistance, m_lastSawCutDistance - 5.25f, 0f);
					m_sawDesiredDistance = m_sawDistance + DIS_BACK;
					// The timer only counts while the finger stays down and resets on each new
					// press.
					if (m_stateTimer >= SCREW_LIMIT_TIMER)
					{
						m_stateTimer = 0f;
						// If there are screws, the camera destination turns 2% of the way toward
						// looking at the screw.
						if (UpdateScrew())
						{
							Quaternion lookRotation = Quaternion.LookRotation(WoodSaw.I.m_screw.transform.position - m_cameraView.m_destination.position);
							m_cameraView.m_destination.localRotation = Quaternion.Slerp(m_cameraView.m_destination.localRotation, lookRotation, 0.02f);
						}
					}
				}
				break;
			}
			// For example, with m_minProgressDistance 20 and m_sawDistance -5, progress is 1 -
			// 5/20 = 0.75.
			WoodSaw.I.SetProgress(1f - Mathf.Abs(m_sawDistance) / m_currLevel.m_minProgressDistance);
			// Progress 0: the saw has gone the level's whole distance.
			if (!m_isGameFinished && Mathf.Abs(m_sawDistance) >= m_currLevel.m_minProgressDistance)
			{
				Win();
			}
		}
	}

	private void OnGameReady()
	{
		m_homeMenu.Hide();
		// The tutorial appears only on level 1. The result texts are filled in now, before the
		// level ends.
		if (m_currLevel.Level.Equals(1))
		{
			Tutorial.Show();
		}
		m_lvlProgress.Show();
		m_lvlCompletedText.text = "LEVEL " + m_currLevel.Level + " COMPLETED";
		m_lvlFailedText.text = "LEVEL " + m_currLevel.Level + " FAILED";
		m_isGameReady = true;
		m_keyWorldMarker.gameObject.SetActive(value: true);
		SaveDataManager.TutorialChecker(m_currLevel.Level);
	}

	private void OnFirstCutStarted()
	{
		// Runs on the first frame the saw moves. It shows the screw UI and the more-screws button,
		// and saves the first-time flag.
		m_isFirstCutStarted = true;
		IngameUIHandler inGameUIHandler = GameManager.I.m_canvasManager.m_inGameUIHandler;
		inGameUIHandler.m_screws.gameObject.SetActive(value: true);
		inGameUIHandler.m_screws.On();
		inGameUIHandler.m_btnMoreScrew.gameObject.SetActive(value: true);
		inGameUIHandler.m_btnMoreScrew.Setup();
		inGameUIHandler.OnFirstHit();
		inGameUIHandler.m_skinHand.gameObject.SetActive(value: false);
		Data_Handler.SetInt("firsttime", 1);
		if (!SaveDataManager.IsClipToolUnlocked())
		{
			CanvasManager.I.m_ingameToolUI.SetUp(SaveDataManager.GetCurrentTool());
		}
	}

	/// <summary>
	/// Skin types 4 and above put the level holder and the direct children of its first child on
	/// Ignore Raycast, and lower types use Default. Deeper descendants keep their layers.
	/// </summary>
	public void UpdateSkin(bool reset)
	{
		if (setskin.currentType < 5)
		{
			string layerMaskName = (setskin.currentType == 4) ? "Ignore Raycast" : "Default";
			m_levelHolder.gameObject.layer = LayerMask.NameToLayer(layerMaskName);
			foreach (Transform child in m_levelHolder.GetChild(0).transform)
			{
				child.gameObject.layer = LayerMask.NameToLayer(layerMaskName);
			}
		}
		else
		{
			m_levelHolder.gameObject.layer = LayerMask.NameToLayer("Ignore Raycast");
			foreach (Transform child in m_levelHolder.GetChild(0).transform)
			{
				child.gameObject.layer = LayerMask.NameToLayer("Ignore Raycast");
			}
		}
		// If no wood material is set, the method returns before the reset path too, so the
		// materials are left as they are.
		if (CouchManager.current_wood == null)
		{
			return;
		}
		// With reset, each renderer gets back the level's own material at the same index.
		// Otherwise, non-environment skins get the current wood material, and a fresh tinted copy
		// is made per renderer whenever a wood color is set, so the shared material itself is not
		// recoloured.
		for (int i = 0; i < m_currLevel.Woodpart.ListOfWood.Length; i++)
		{
			if (reset)
			{
				m_currLevel.Woodpart.m_renderers[i].sharedMaterial = m_currLevel.Woodpart.ListOfWood[i];
			}
			else if (!setskin.IsEnvSkin())
			{
				if (CouchManager.wood_color != default(Color))
				{
					m_currLevel.Woodpart.m_renderers[i].sharedMaterial = new Material(CouchManager.current_wood);
					m_currLevel.Woodpart.m_renderers[i].sharedMaterial.color = CouchManager.wood_color;
				}
				else
				{
					m_currLevel.Woodpart.m_renderers[i].sharedMaterial = CouchManager.current_wood;
				}
			}
		}
	}

	private void Win()
	{
		m_isGameFinished = true;
		m_timer = 0f;
		StartCoroutine(OnWin());
	}

	/// <summary>
	/// Returns true when screws are available, which is when the screw is shown and the skin effect
	/// applied.
	/// </summary>
	private bool UpdateScrew()
	{
		if (m_screwCount > 0)
		{
			WoodSaw.I.m_screw.SetActive(value: true);
			GameManager.I.SetSawSkin();
			EffectManager.I.SetSkinEffect();
		}
		else
		{
			WoodSaw.I.m_screw.SetActive(value: false);
			EffectManager.I.ResetSkinEffect();
		}
		return m_screwCount > 0;
	}

	/// <summary>
	/// Sequence: the saw effects stop at once, the finished light and camera point come after 0.5
	/// s, and the win UI and coins follow 2 s later.
	/// </summary>
	private IEnumerator OnWin()
	{
		m_driller.m_screwDown.gameObject.SetActive(value: false);
		UIIngame.I.m_nextLevelButton.Setup();
		Helper.PopUp(UIIngame.I.m_txtLevelCompleted.transform);
		m_gameplayLight.SetActive(value: false);
		m_sawDustEffect.m_pSys.Stop();
		m_sawDustEffect.m_pSys.time = 0f;
		m_sawDustEffect.m_pSys.gameObject.SetActive(value: false);
		// The win burst plays only when the saved level number is above 2.
		if (SaveDataManager.GetLevelNumber() > 2)
		{
			m_winEffect.POP();
		}
		yield return new WaitForSeconds(0.5f);
		UITopInfo.Show();
		m_finishedLight.SetActive(value: true);
		// A new GameObject is made to copy the level's finished camera pose, so the camera follows
		// a copy of the level's own point.
		Transform camTarget = new GameObject().transform;
		camTarget.position = m_currLevel.m_finishedCamPoint.position;
		camTarget.rotation = m_currLevel.m_finishedCamPoint.rotation;
		m_cameraView.m_target = camTarget;
		yield return new WaitForSeconds(2f);
		AddLevelUpCoin();
		m_winUI.SetActive(value: true);
		UIWin.I.SetUp();
		// Past the last diamond level, the next button is hidden and the leaderboard is shown
		// instead.
		if (SaveDataManager.GetLevelNumber() > SaveDataManager.GetMaxDiamondLevel())
		{
			UIIngame.I.m_nextLevelButton.gameObject.SetActive(value: false);
			GameCenterManager.I.ShowLeaderboardUI(3);
		}
		else
		{
			UIIngame.I.m_nextLevelButton.gameObject.SetActive(value: true);
		}
		// Raised after both reads above, so NextLevel loads the next level.
		SaveDataManager.IncreaseLevel();
		AchievementManager.I.CheckAchievement("Serial Killer");
		UIIngame.I.ResetDesctoyButton();
		// The interstitial ad shows only when no cut was ever started this level.
		if (!m_isFirstCutStarted)
		{
			AdManager.I.ShowInter();
		}
	}

	private void Lose()
	{
		m_isGameFinished = true;
		m_timer = 0f;
		StartCoroutine(OnLose());
	}

	private void AddLevelUpCoin()
	{
		// BONUS_DIS_COINS for each unit of the distance the level asks the saw to go.
		PlayerPrefsManager.AddCoins((int)(m_currLevel.m_minProgressDistance * BONUS_DIS_COINS));
	}

	private IEnumerator OnLose()
	{
		yield return new WaitForSeconds(0.5f);
		UITopInfo.Show();
		yield return new WaitForSeconds(1f);
		m_loseUI.SetActive(value: true);
	}

	public void NextLevel()
	{
		OnNextLevelEnd();
	}

	/// <summary>
	/// Fades the window and reloads the level scene. A rewarded ad is preloaded when no keys are
	/// unlocked or the gift box is unlocked.
	/// </summary>
	private void OnNextLevelEnd()
	{
		CanvasManager.I.m_windowUI.Fade();
		LoadLevelScene();
		if (SaveDataManager.GetUnlockedKeyCount() <= 0 || SaveDataManager.IsGiftBoxUnlocked())
		{
			AppLovinHelper.LoadReward();
		}
	}

	private void LoadLevelScene()
	{
		LoadLevel.Load();
	}

	private IEnumerator OnUnlockGiftBox()
	{
		SaveDataManager.SetGiftBoxUnlockedState(1);
		yield return new WaitForSeconds(1f);
		CanvasManager.I.m_windowUI.Show(WindowType.SHOP);
	}

	public void CheatNextLevel()
	{
		// Unlike CheatReplayLevel, this raises the saved level before reloading, so a different
		// level loads.
		SaveDataManager.IncreaseLevel();
		NextLevel();
	}

	public void CheatReplayLevel()
	{
		LoadLevelScene();
	}

	public void ToggleRobot()
	{
		// The robot is activated only when toggled on, but the analytics event fires on every
		// toggle.
		USE_ROBOT = !USE_ROBOT;
		if (USE_ROBOT)
		{
			EffectManager.I.ActivateLazerRobot();
		}
		AnalyticsManager.OnSawUsed("paint");
	}

	public void OnCollideWithSaw()
	{
		// The analytics event and the 1-second cooldown happen even after the game has finished.
		// Only the life and lose logic is skipped then.
		if (m_shakeTimer <= 0f)
		{
			EffectManager.I.OnBreak();
			if (SaveDataManager.IsVibrateUnlocked() && SaveDataManager.GetVibratePlayer())
			{
				Handheld.Vibrate();
			}
			AnalyticsManager.OnLevelFail("saw");
			m_shakeTimer = 1f;
			// Each hit takes a life; the last one loses the level.
			if (!m_isGameFinished)
			{
				// Passes the lives left before this hit, so three hits pass 3, 2 and then 1, and
				// the third hit calls Lose.
				m_lifeHandler.OnLoseLife(MAX_HITS - m_hitCount);
				m_hitCount++;
				if (m_hitCount >= MAX_HITS)
				{
					Lose();
				}
			}
		}
	}

	public void OnCollideWithKey(Key k)
	{
		k.SetInactiveToPlayer();
		EffectManager.I.m_keySpark.transform.position = k.transform.position - Vector3.forward * 0.1f;
		EffectManager.I.m_keySpark.Play();
		// Parenting the key to the saw's spinner makes it move with the saw. The saved key count
		// is raised at pickup.
		k.transform.SetParent(m_saw.aniKeyGetSpinner.transform);
		m_saw.m_keyPieceAppearTimer = 0.5f;
		SaveDataManager.IncreaseKeyCount();
		SaveDataManager.CheckUnlockCanvasKey();
		CanvasManager.I.m_inGameUIHandler.m_keys.On();
		SoundManager.I.PlaySFX(SoundManager.I.m_clipKeyPickup);
	}

	private void OnDestroy()
	{
		// Clears the static reference only when it still points here, so a newer instance's
		// assignment survives.
		if (I == this)
		{
			I = null;
		}
	}

	public static Vector3 GetWorldPos(Vector3 uiPos, float zOffset)
	{
		RaycastHit raycastHit;
		Ray ray = Camera.main.ScreenPointToRay(uiPos);
		// Casts up to 100 units and moves zOffset further along the ray past the hit. If nothing
		// is hit, it returns Vector3.zero.
		if (Physics.Raycast(ray, out raycastHit, 100f))
		{
			return raycastHit.point + zOffset * ray.direction;
		}
		return Vector3.zero;
	}

	public static Vector3 GetWorldPositionOnPlane(Vector3 screenPosition, float z)
	{
		Ray ray = Camera.main.ScreenPointToRay(screenPosition);
		Vector3 direction = ray.direction;
		// Intersects the camera ray with the plane at the given z. For example, with origin z -10,
		// target z 0 and direction z 0.5, it returns origin + 20 * direction, whose z is 0.
		return ray.origin - direction * ((ray.origin.z - z) / direction.z);
	}

	private static string GetCoolText(float per)
	{
		// The bounds are strict, so exactly 70 gives "PERFECT!" and 45 gives "Super!". Anything at
		// or below 1 gives "Good!".
		if (per > 70f)
		{
			return COOL_TEXT_7;
		}
		if (per > 50f)
		{
			return COOL_TEXT_6;
		}
		if (per > 40f)
		{
			return COOL_TEXT_5;
		}
		if (per > 30f)
		{
			return COOL_TEXT_4;
		}
		if (per > 25f)
		{
			return COOL_TEXT_3;
		}
		if (per > 1f)
		{
			return COOL_TEXT_2;
		}
		return COOL_TEXT_1;
	}

	public static string GetWithAdString(string content)
	{
		// Owning skin 14 picks the variant that also colours the "With Ad" line. Both versions put
		// it on a new line at 85% size under content.
		if (SaveDataManager.IsSkinCollected(14))
		{
			return string.Format(WITH_AD_FORMAT2, content);
		}
		return string.Format(WITH_AD_FORMAT, content);
	}
}
