/*
 * Base UI page that, on Awake, collects each Button under it and routes that button's clicks to
 * the overridable OnButtonClicked, passing the button that was clicked. It also holds canvas,
 * raycaster, sorting and transition state.
 */
using UnityEngine;
using UnityEngine.UI;

public class UIPage : PreSet
{
	// Methods
	public float TransitionFactor
	{
		get
		{
			return default(float);
		}
		set
		{
		}
	}

	public override void Awake()
	{
		// This call must come first, because the listener loop reads m_buttons, which is null
		// until SetUp fills it.
		SetUp(false);
		UpdateButtonOnClickedListenter();
	}

	public override void SetUp(bool editor)
	{
		// Passing true includes buttons on inactive children, and the search also covers the
		// page's own GameObject.
		m_buttons = GetComponentsInChildren<Button>(true);
	}

	private void OnValidate()
	{
	}

	public virtual void Update()
	{
	}

	public virtual void Enable(bool bEnable)
	{
	}

	public bool IsEnabled()
	{
		return default(bool);
	}

	public void Show(bool bShow)
	{
	}

	public void SetSortingOrder(int sortingOrder)
	{
	}

	public int GetSortingOrder()
	{
		return default(int);
	}

	public void UpdateSortingOrder()
	{
	}

	public void EnableRaycaster()
	{
	}

	public void DisableRaycaster()
	{
	}

	public virtual bool IsModalUI()
	{
		return default(bool);
	}

	public void SetIndex(int index)
	{
	}

	public int GetIndex()
	{
		return default(int);
	}

	public virtual void OnButtonClicked(ref Button button)
	{
	}

	public virtual void OnMessageReceiver(MB mbSent, string id)
	{
	}

	protected virtual void OnBackButtonDown()
	{
	}

	public void UpdateButtonOnClickedListenter(bool reset = false)
	{
		foreach (Button button in m_buttons)
		{
			// A foreach variable is read-only and cannot be passed by ref, so it is copied into a
			// local that the closure captures.
			Button b = button;
			// AddListener appends, so each further call adds another handler per button, and one
			// click then runs OnButtonClicked that many times.
			b.onClick.AddListener(delegate { OnButtonClicked(ref b); });
		}
	}

	public static int SortingOrderSort(UIPage m1, UIPage m2)
	{
		return default(int);
	}

	public bool IsName(Button b, string bname)
	{
		return default(bool);
	}

	public UIPage()
	{
	}

	// Fields
	public bool m_validate;

	[SerializeField]
	[HideInInspector]
	public CanvasGroup m_canvasGroup;

	[SerializeField]
	[HideInInspector]
	public Image m_darkBG;

	[SerializeField]
	[HideInInspector]
	private UIMovHelper[] m_moveUIs;

	[SerializeField]
	[HideInInspector]
	private Button[] m_buttons;

	[SerializeField]
	[HideInInspector]
	protected Canvas m_canvas;

	[SerializeField]
	[HideInInspector]
	protected RadiusRaycaster m_raycaster;

	public bool m_dontUseRaycaster;

	public bool m_dontChangeOrder;

	protected float m_fTransitionFactor;

	private float m_fVelocity;

	public float m_fSmoothDampTime;

	protected int m_index;

	protected float m_timer;
}
