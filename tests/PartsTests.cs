/*
 * Each fact builds game objects and components by hand through the small factories below, calls
 * the component under test directly or advances simulated time with EngineHost.Step and Steps,
 * then asserts on positions, flags, texts or engine state. Every test calls EngineHost.Reset
 * before creating anything. Add places a new object under an optional parent, and AddInactive
 * leaves it inactive so fields can be assigned before it wakes. Line, Part and Square build the
 * line, part and polygon shapes the facts measure, and Near compares vectors within a tolerance.
 */
using PathCreation;
using TMPro;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Xunit;

// Lines and part outlines, obstacles, in-level widgets, event system and scene tools.
public class PartsTests
{
	/// <summary>
	/// SetParent is called with worldPositionStays false, so a child sits at its parent's origin
	/// rather than at the world origin; a null parent leaves the object at the scene root.
	/// </summary>
	static T Add<T>(string name, Transform parent = null) where T : Component
	{
		GameObject go = new GameObject(name);
		go.transform.SetParent(parent, false);
		return go.AddComponent<T>();
	}

	// The object is built inactive so its fields are set before Awake and OnEnable.
	static T AddInactive<T>(string name) where T : Component
	{
		GameObject go = new GameObject(name);
		go.SetActive(false);
		return go.AddComponent<T>();
	}

	/// <summary>
	/// The points are local to the line's transform. positionCount is set before SetPositions so
	/// the renderer holds exactly this many points, and m_lineRenderer is assigned by hand because
	/// the tests read it directly.
	/// </summary>
	static DOLine Line(Transform parent, params Vector3[] points)
	{
		DOLine line = Add<DOLine>("line", parent);
		line.m_lineRenderer = line.gameObject.AddComponent<LineRenderer>();
		line.m_lineRenderer.positionCount = points.Length;
		line.m_lineRenderer.SetPositions(points);
		return line;
	}

	// A part whose outline line runs 4 along x, then 4 along y; Awake finds the line as a built player does.
	static ObjectPart Part(string name, Vector3 pos)
	{
		ObjectPart part = AddInactive<ObjectPart>(name);
		part.transform.position = pos;
		// This outline is 8 long in total, 4 along x and then 4 along y, which gives the distances
		// used in the part test.
		Line(part.transform, Vector3.zero, new Vector3(4, 0, 0), new Vector3(4, 4, 0));
		part.gameObject.SetActive(true);
		return part;
	}

	/// <summary>
	/// The square is centred on the object's local origin with corners in counter-clockwise order,
	/// so half 0.5 gives a side of 1 and half 1 a side of 2.
	/// </summary>
	static PolygonCollider2D Square(GameObject go, float half)
	{
		PolygonCollider2D poly = go.AddComponent<PolygonCollider2D>();
		poly.points = new[] { new Vector2(-half, -half), new Vector2(half, -half), new Vector2(half, half), new Vector2(-half, half) };
		return poly;
	}

	static void Near(Vector3 expected, Vector3 actual, float tolerance = 0.01f)
	{
		// The difference must be strictly below the tolerance, and the failure message shows both
		// vectors.
		Assert.True((expected - actual).magnitude < tolerance, expected + " != " + actual);
	}

	[Fact]
	public void LineMeasuresCutsAndIndexes()
	{
		EngineHost.Reset();
		// Segments of 3 along x and 4 along y give the length of 7. Moving the transform to x 10
		// shifts the world end to (13, 4, 0), and the last segment points up.
		DOLine line = Line(null, Vector3.zero, new Vector3(3, 0, 0), new Vector3(3, 4, 0));
		line.transform.position = new Vector3(10, 0, 0);
		Assert.Equal(7f, line.GetLength());
		Assert.Equal(new Vector3(13, 4, 0), line.GetEndPos());
		Assert.Equal(Vector3.up, line.GetEndDir());
		// Lengths are clamped to point indexes: -1 gives the first point, 4 falls past the first
		// segment of 3 into index 1, and 99 gives the last point.
		Assert.Equal(new[] { 0, 1, 2 }, new[] { line.GetIndexFromLength(-1), line.GetIndexFromLength(4), line.GetIndexFromLength(99) });
		// Cutting at 5 keeps 3 along x plus 2 up, so the third point moves to (3, 2, 0) and the
		// count stays at 3.
		line.CutByLength(5);
		Assert.Equal(3, line.m_lineRenderer.positionCount);
		Assert.Equal(new Vector3(3, 2, 0), line.m_lineRenderer.GetPosition(2));
		// Growing from 5 to 8 appends a point 3 further along local x. After the transform is
		// turned 90 degrees about z, growing to 10 still appends 2 along local x.
		line.SetLength(8);
		Assert.Equal(new Vector3(6, 2, 0), line.m_lineRenderer.GetPosition(3));
		line.transform.rotation = Quaternion.Euler(0, 0, 90);
		line.SetLength(10);
		Assert.Equal(new Vector3(8, 2, 0), line.m_lineRenderer.GetPosition(4));
		// AddPoint inserts rather than replaces: the old second point (3, 0, 0) shifts to index 2.
		line.AddPoint(1, Vector3.one);
		Assert.Equal(Vector3.one, line.m_lineRenderer.GetPosition(1));
		Assert.Equal(new Vector3(3, 0, 0), line.m_lineRenderer.GetPosition(2));
	}

	[Fact]
	public void PartWalksItsLineAndTestsItsOutline()
	{
		EngineHost.Reset();
		ObjectPart part = Part("Part_1", new Vector3(1, 0, 0));
		part.SetUp();
		// m_worldPoints holds the outline shifted by the part's position of (1, 0, 0) and
		// flattened to 2D.
		Assert.Equal(new[] { new Vector2(1, 0), new Vector2(5, 0), new Vector2(5, 4) }, part.m_worldPoints);
		// Distance 2 lies on the first leg at (3, 0, 0). Distance 6 uses the whole 4 along x and
		// then 2 up, giving (5, 2, 0). Out-of-range distances clamp to the ends.
		Near(new Vector3(3, 0, 0), part.GetWorldPos(2));
		Near(new Vector3(5, 2, 0), part.GetWorldPos(6));
		Near(new Vector3(1, 0, 0), part.GetWorldPos(-1));
		Near(new Vector3(5, 4, 0), part.GetWorldPos(99));
		// With the second argument true, 10 on an outline of 8 lands at 2, the same point as
		// GetWorldPos(2).
		Near(new Vector3(3, 0, 0), part.GetWorldPos(10, true));
		Assert.Equal(1, part.GetIndexFromDistance(5));
		Assert.Equal(24f, part.GetTotalDistanceEditor());

		// A World with Height 1 is created before the polygon checks.
		Add<World>("world").Height = 1;
		PolygonCollider2D poly = Square(new GameObject("poly"), 0.5f);
		Vector2[] square = { Vector2.zero, new Vector2(2, 0), new Vector2(2, 2), new Vector2(0, 2) };
		part.m_worldPoints = square;
		// The outline is now a 2 by 2 square. One collider point at (1, 0.5) inside it is enough
		// for a hit, while a lone point at (5, 5) gives none.
		poly.points = new[] { new Vector2(5, 5), new Vector2(1, 0.5f) };
		Assert.True(part.PolyIntersection(poly));
		poly.points = new[] { new Vector2(5, 5) };
		Assert.False(part.PolyIntersection(poly));
		// A two-point outline along x still reports a hit for a collider point at (1.5, 0.5).
		part.m_worldPoints = new[] { Vector2.zero, new Vector2(1, 0) };
		poly.points = new[] { new Vector2(1.5f, 0.5f) };
		Assert.True(part.PolyIntersection(poly));
		Assert.False(part.IsPointIn(new Vector2(3, 0)));
		Assert.True(part.IsPointInPolygon(new Vector2(1, 1), square) && !part.IsPointInPolygon(new Vector2(3, 1), square));
		Assert.True(part.IsPointInPolygon(square, new Vector2(1, 0.5f)) && !part.IsPointInPolygon(square, new Vector2(1, 3)));
		// The overload taking the polygon first treats the corner (2, 0) as outside.
		Assert.False(part.IsPointInPolygon(square, new Vector2(2, 0)));

		ObjectPart copy = Part("Part_2", Vector3.zero);
		// The source part is given a line cut to 6 and a scale of 2, so the copy is checked for
		// both the scale and the line length.
		part.GetComponentInChildren<DOLine>().CutByLength(6);
		part.transform.localScale = new Vector3(2, 2, 2);
		copy.CopyFrom(part);
		Assert.Equal(part.transform.localScale, copy.transform.localScale);
		Assert.Equal(6f, copy.GetComponentInChildren<DOLine>().GetLength());
	}

	[Fact]
	public void BoardResetBuildsThePartTableThenGlidesAndMovesOut()
	{
		EngineHost.Reset();
		GameObject go = new GameObject("board");
		// The board stays at x 2, which is where it is expected to glide back to after the reset.
		go.transform.position = new Vector3(2, 0, 0);
		WoodBoard board = go.AddComponent<WoodBoard>();
		Mesh[] meshes = { new Mesh(), new Mesh() };
		Vector3[] offsets = { new Vector3(1, 0, 0), new Vector3(0, 2.5f, 0) };
		for (int i = 0; i < 2; i++)
		{
			// Each piece is a child with its own mesh and local offset. The mesh lets GetObjByMesh
			// find the piece again, and the offset feeds the distances.
			MeshCollider c = Add<MeshCollider>("piece" + i, go.transform);
			c.transform.localPosition = offsets[i];
			c.sharedMesh = meshes[i];
			c.gameObject.AddComponent<MeshFilter>();
		}
		// SendMessage calls the board's Reset by name, the same way the editor calls it. That call
		// puts a WoodObject on the same object, which is read next.
		board.SendMessage("Reset");
		WoodObject wood = go.GetComponent<WoodObject>();
		// The total of 3.5 matches 1 + 2.5, the lengths of the two offsets, and the second piece's
		// own distance is 2.5. A mesh that belongs to no piece returns null.
		Assert.Equal(3.5f, wood.GetTotalDistance());
		Assert.Equal(2.5f, wood.GetObjByMesh(meshes[1]).m_distance);
		Assert.Null(wood.GetObjByMesh(new Mesh()));

		// 100 steps of 0.05 give 5 simulated seconds, long enough to settle at the start position.
		// After MovOut, another 5 seconds ends at x -5.
		EngineHost.Steps(100, 0.05f);
		Near(new Vector3(2, 0, 0), go.transform.position);
		board.MovOut();
		EngineHost.Steps(100, 0.05f);
		Near(new Vector3(-5, 0, 0), go.transform.position);
	}

	[Fact]
	public void SawDropsOnceWhenARemovedPartTouchesIt()
	{
		EngineHost.Reset();
		SawObstacle saw = Add<SawObstacle>("saw");
		// The saw's square spans -1 to 1. Its body starts without gravity, with x and rotation
		// frozen, and OnValidate is sent the way the editor would send it.
		Square(saw.gameObject, 1);
		Rigidbody body = saw.gameObject.AddComponent<Rigidbody>();
		body.useGravity = false;
		body.constraints = RigidbodyConstraints.FreezePositionX | RigidbodyConstraints.FreezeRotation;
		saw.SendMessage("OnValidate");
		ObjectPart part = Add<ObjectPart>("Part_1");
		// The part's collider square of side 1 sits on a child object. At x 5 it spans 4.5 to 5.5
		// and misses the saw, so the body stays still.
		Square(Add<Transform>("poly", part.transform).gameObject, 0.5f);
		part.transform.position = new Vector3(5, 0, 0);
		Assert.False(saw.CheckDrop(part));
		Assert.False(body.useGravity);

		// At x 1.2 the part spans 0.7 to 1.7 and overlaps the saw. The drop turns gravity on,
		// frees x while keeping rotation frozen, and sets an upward velocity and force. A second
		// check returns false, so the drop happens only once.
		part.transform.position = new Vector3(1.2f, 0, 0);
		Assert.True(saw.CheckDrop(part));
		Assert.True(body.useGravity);
		Assert.Equal(RigidbodyConstraints.FreezeRotation, body.constraints);
		Assert.Equal(new Vector3(0, 15, 0), body.velocity);
		Assert.Equal(new Vector3(0, 800, 0), body.AddedForce);
		Assert.False(saw.CheckDrop(part));
	}

	[Fact]
	public void FollowingSawGoesToItsPartAtThePlayersDistance()
	{
		EngineHost.Reset();
		ObjectPart part = Part("Part_1", new Vector3(0, 1, 0));
		PathCreator path = Add<PathCreator>("path", part.transform);
		path.SetPoints(Vector3.zero, new Vector3(0, 0, 10));
		part.m_pathCreator = path;
		// The level, its wood path and a final path with an "end" child are set up before
		// Managers.Player.SetUp, and CurrLevel is assigned first.
		LevelEntity level = Add<LevelEntity>("Level_1(Clone)");
		Add<WoodObject>("wood", level.transform).path = path;
		FinalObject final = Add<FinalObject>("final", level.transform);
		final.m_pathCreator = Add<PathCreator>("finalPath", final.transform);
		final.m_pathCreator.SetPoints(Vector3.zero, new Vector3(0, 0, 20));
		new GameObject("end").transform.SetParent(final.m_pathCreator.transform, false);
		LoadLevel.CurrLevel = level;
		Managers.Player.SetUp();
		PlayerController player = Add<PlayerController>("player");
		player.m_sawGo = new GameObject("saw");
		player.playerSpeed = 2;
		// One second at player speed 2 covers a distance of 2, and GetSawPos(0, false) then starts
		// the level's walk.
		EngineHost.Step(1f);
		level.GetSawPos(0, false);

		SawObstacleFollowPath saw = Add<SawObstacleFollowPath>("obstacle");
		Square(saw.gameObject, 1);
		saw.SendMessage("OnValidate");
		// After 2 seconds of steps, the follower sits 2 along its part's outline from (0, 1, 0),
		// at (2, 1, 0). That distance matches the player's speed times the first step.
		saw.m_path = part;
		EngineHost.Steps(100, 0.02f);
		Near(new Vector3(2, 1, 0), saw.transform.position);
	}

	[Fact]
	public void PathFollowerLoopsAlongItsPath()
	{
		EngineHost.Reset();
		PathCreator path = Add<PathCreator>("path");
		path.SetPoints(Vector3.zero, new Vector3(10, 0, 0));
		ObstaclePathFollower follower = Add<ObstaclePathFollower>("follower");
		follower.pathCreator = path;
		// Speed 5 on a path of 10: halfway after a second, back near the start after two.
		EngineHost.Step(1f);
		Near(new Vector3(5, 0, 0), follower.transform.position, 0.5f);
		EngineHost.Step(1f);
		Near(Vector3.zero, follower.transform.position, 0.5f);
	}

	[Fact]
	public void ObstacleColliderKillsThePlayerItTouches()
	{
		EngineHost.Reset();
		Player player = Add<Player>("player");
		// The collider is a child of the Player, and the trigger component's parent is a separate
		// "saw" object.
		Collider body = Add<Collider>("body", player.transform);
		ObstacleCollider hit = Add<ObstacleCollider>("hit", new GameObject("saw").transform);
		// SendMessage calls the trigger handler directly with the player's collider, without
		// running physics. The handler deactivates the player's object.
		hit.SendMessage("OnTriggerEnter", body);
		Assert.False(player.gameObject.activeSelf);
	}

	[Fact]
	public void TipsSlideInChangeTextAndSetOut()
	{
		EngineHost.Reset();
		LCMovOnEnable mov = Add<LCMovOnEnable>("tip");
		mov.m_offsetOut = new Vector3(0, -100, 0);
		mov.m_delayTimer = 0.5f;
		UITipHandler tips = AddInactive<UITipHandler>("tips");
		tips.m_movHelper = mov;
		tips.m_tipText = Add<TextMeshProUGUI>("text");
		// The tip object is assigned while the handler is inactive. Enabling the handler
		// deactivates the tip.
		tips.gameObject.SetActive(true);
		Assert.False(mov.gameObject.activeSelf);
		tips.ShowCutTip();
		Assert.Equal("HOLD TO CUT!", tips.m_tipText.text);
		// After 0.2 s, which is still inside the 0.5 s delay, the tip stays at its out offset. Two
		// more seconds slide it in to the local origin.
		EngineHost.Steps(10, 0.02f);
		Assert.Equal(new Vector3(0, -100, 0), mov.transform.localPosition);
		EngineHost.Steps(100, 0.02f);
		Near(Vector3.zero, mov.transform.localPosition);
		tips.ShowScrewTip();
		Assert.Equal("HOLD TO SCREW!", tips.m_tipText.text);
		tips.ShowSprayTip();
		Assert.Equal("DRAG LEFT TO SPRAY!", tips.m_tipText.text);
		// SetOut both deactivates the tip and clears m_isShowed.
		tips.SetOut();
		Assert.False(mov.gameObject.activeSelf || mov.m_isShowed);
	}

	[Fact]
	public void ThirdLifeLostOpensTheDeathPaper()
	{
		EngineHost.Reset();
		LifeHandler life = AddInactive<LifeHandler>("life");
		Image[] icons = { Add<Image>("1"), Add<Image>("2"), Add<Image>("3") };
		// The first icon is switched off before enabling the handler, which shows that enabling
		// turns it back on.
		icons[0].enabled = false;
		life.m_life01 = icons[0];
		life.m_life02 = icons[1];
		life.m_life03 = icons[2];
		life.gameObject.SetActive(true);
		Assert.True(icons[0].enabled);
		LCUIPaper paper = Add<LCUIPaper>("paper");
		paper.m_deathPanel = new GameObject("death");
		paper.m_deathPanel.SetActive(false);
		// The lives left count down: 3 hides the first icon and 2 hides the second, with the death
		// panel still shut. 1 hides the third icon and opens the death panel of the LCUIPaper in
		// the scene.
		life.OnLoseLife(3);
		life.OnLoseLife(2);
		Assert.False(icons[0].enabled || icons[1].enabled || paper.m_deathPanel.activeSelf);
		life.OnLoseLife(1);
		Assert.False(icons[2].enabled);
		Assert.True(paper.m_deathPanel.activeSelf);
	}

	[Fact]
	public void WorkerTiltsTowardItsTargetAndLeansWhileEnabled()
	{
		EngineHost.Reset();
		WorkerController worker = AddInactive<WorkerController>("worker");
		worker.m_rotControl = new GameObject("rot").transform;
		worker.m_targetTM = new GameObject("target").transform;
		// The target is to the left of the worker, and on enable the rot control tilts to 15
		// degrees about z.
		worker.m_targetTM.position = new Vector3(-1, 0, 0);
		worker.gameObject.SetActive(true);
		Near(new Vector3(0, 0, 15), worker.m_rotControl.localEulerAngles);
		// After 1 second the worker itself leans about 25 degrees. Disabling the component resets
		// the rot control to zero.
		EngineHost.Steps(50, 0.02f);
		Near(new Vector3(0, 0, 25), worker.transform.localEulerAngles, 0.1f);
		worker.enabled = false;
		Assert.Equal(Vector3.zero, worker.m_rotControl.localEulerAngles);
		LCMarker marker = Add<LCMarker>("marker");
		EngineHost.Step(0.02f);
		// One step after an LCMarker is added, it has been destroyed. Unity's equality operator
		// reports a destroyed object as null.
		Assert.True(marker == null);
	}

	[Fact]
	public void EventSysHandlerAnswersWithAndWithoutASelectionAndResets()
	{
		EngineHost.Reset();
		LCEventSysHandler handler = Add<LCEventSysHandler>("handler");
		LCEventSysHandler fresh = Add<LCEventSysHandler>("fresh");
		GameObject button = Add<Button>("play").gameObject;
		// With no EventSystem in the scene, every query answers false or null.
		Assert.False(handler.IsClickedOn(button) || handler.IsClickedOnObjectName("play") || handler.IsClickedOnObjectType(typeof(Button)));
		Assert.Null(handler.GetClickedObj());

		EventSystem events = Add<EventSystem>("events");
		// With an EventSystem but no selection, the event system's own object counts as clicked,
		// and the handler reports that no object is clicked. The fresh handler, which has not been
		// queried yet, answers false to that question instead.
		Assert.True(handler.IsClickedOn(events.gameObject));
		Assert.True(handler.IsClickedOnObjectName("events") && handler.IsDoNotClickedAnyObject());
		Assert.False(fresh.IsDoNotClickedAnyObject());
		// Once a button is selected, the queries by object, name and component type all refer to
		// it, and the event system's object no longer counts.
		events.SetSelectedGameObject(button);
		Assert.True(handler.IsClickedOn(button) && !handler.IsClickedOn(events.gameObject));
		Assert.True(handler.IsClickedOnObjectName("play") && handler.IsClickedOnObjectType(typeof(Button)));
		Assert.False(handler.IsClickedOnObjectType(typeof(Image)));
		Assert.Same(button, handler.GetClickedObj());
		// A second EventSystem is made current. The handler's ResetMe disables that current system
		// and leaves the first one enabled. The fresh handler's ResetMe disables the first system
		// and leaves EventSystem.current null.
		EventSystem other = Add<EventSystem>("other");
		EventSystem.current = other;
		handler.ResetMe();
		Assert.False(other.enabled);
		Assert.True(events.enabled);
		fresh.ResetMe();
		Assert.False(events.enabled);
		Assert.Null(EventSystem.current);
	}

	[Fact]
	public void FontToolsReplaceTheScenesFonts()
	{
		EngineHost.Reset();
		LCChangeFont tool = Add<LCChangeFont>("tool");
		tool.m_newFont = new Font();
		Material keep = new Material((Shader)null);
		Text old = Add<Text>("old");
		old.font = new Font();
		old.material = new Material((Shader)null);
		Text same = Add<Text>("same");
		same.font = tool.m_newFont;
		same.material = keep;
		// Only a Text whose font differs from the new one gets the new font and has its material
		// cleared. A Text already using the new font keeps its own material.
		tool.ChangeFont();
		Assert.Same(tool.m_newFont, old.font);
		Assert.Null(old.material);
		Assert.Same(keep, same.material);

		LCChangeTMPFont tmpTool = Add<LCChangeTMPFont>("tmpTool");
		tmpTool.m_newAsset = new TMP_FontAsset { material = keep };
		TextMeshProUGUI tmp = Add<TextMeshProUGUI>("tmp");
		// The TMP tool sets each text's font to the new asset and its shared material to the
		// asset's material.
		tmpTool.ChangeFont();
		Assert.Same(tmpTool.m_newAsset, tmp.font);
		Assert.Same(keep, tmp.fontSharedMaterial);
	}

	[Fact]
	public void CreatePoolsBuildsEachPrefabsPoolAndRebuildsPoolPrefabs()
	{
		EngineHost.Reset();
		LCObjectPool own = Add<LCObjectPool>("Gem");
		own.m_count = 2;
		LCCategoryPool pools = Add<LCCategoryPool>("pools");
		// Coin is a bare object, while Gem already carries an LCObjectPool with a count of 2.
		// CreatePools makes both reachable by name.
		pools.m_prefabs = new[] { new GameObject("Coin"), own.gameObject };
		pools.m_poolSettings = new ObjectPoolSettings();
		pools.CreatePools();
		Assert.NotNull(pools.Get("Coin"));
		Assert.NotNull(pools.Get("Gem"));
		// The Gem prefab carries its own pool, so a second Gem pool of its count is built beside it.
		int[] gemPools = System.Array.ConvertAll(System.Array.FindAll(Global.FindObjectsOfType<LCObjectPool>(), p => p.name == "Gem_Pool"), p => p.m_list.Count);
		Assert.Equal(new[] { 1, 2 }, gemPools);
	}
}
