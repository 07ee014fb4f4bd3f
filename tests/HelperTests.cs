/*
 * Checks small helpers directly: vector math and easing, TagNode line reading and tokenizing,
 * StatFunc and EntityStat, the LCHelper angle and lookup functions, and two UI components that
 * update every frame. Plain functions are called with hand-picked inputs whose expected results
 * are traced below. The two components are added to an inactive object, given their fields, then
 * activated, and driven by EngineHost.Step, which advances time. Each test calls EngineHost.Reset
 * first.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using UnityEngine;
using UnityEngine.UI;
using WELROFEN;
using Xunit;
using Math = WELROFEN.Math;

// The helpers.
public class HelperTests
{
	[Fact]
	public void MathEasesStepsAndIntersects()
	{
		EngineHost.Reset();
		// 0.15625 is 3t² − 2t³ at t = 0.25, and an input of 2, above 1, gives 1.
		Assert.Equal(0.15625f, Math.SmoothStep(0.25f));
		Assert.Equal(1f, Math.SmoothStep(2f));
		Assert.Equal(0.5f, Math.SmoothInOutFactor(1f, 0f, 2f, 5f, 1f));
		Assert.Equal(0f, Math.SmoothInOutFactor(6f, 0f, 2f, 5f, 1f));
		// StepToDesiredValue moves 0 toward 5 by at most 2, giving 2. From 4 it stops at 5 rather
		// than reaching 6.
		Assert.Equal(2f, Math.StepToDesiredValue(0f, 5f, 2f));
		Assert.Equal(5f, Math.StepToDesiredValue(4f, 5f, 2f));
		Vector3 hit;
		// The segments cross at x = 0, z = 0, halfway along the first segment, whose y there is (3
		// + 5) / 2 = 4.
		Assert.True(Math.LineSegmentsIntersection(new Vector3(-1, 3, 0), new Vector3(1, 5, 0), new Vector3(0, 0, -1), new Vector3(0, 0, 1), out hit));
		Assert.Equal(new Vector3(0, 4, 0), hit);
	}

	[Fact]
	public void LineSegmentsIntersectionExcludesTheFirstPointAndParallels()
	{
		EngineHost.Reset();
		Vector3 hit;
		// The segments meet exactly at the first segment's start, and that point is not counted.
		Assert.False(Math.LineSegmentsIntersection(Vector3.zero, Vector3.right, new Vector3(0, 0, -1), new Vector3(0, 0, 1), out hit));
		// Both segments run along +x, z = 0 and z = 1, so they are parallel.
		Assert.False(Math.LineSegmentsIntersection(Vector3.zero, Vector3.right, Vector3.forward, new Vector3(1, 0, 1), out hit));
		// The second segment only spans z 1 to 2, so it never reaches the first segment at z = 0.
		Assert.False(Math.LineSegmentsIntersection(new Vector3(-1, 3, 0), new Vector3(1, 5, 0), new Vector3(0, 0, 1), new Vector3(0, 0, 2), out hit));
	}

	[Fact]
	public void TagNodeReadsALineIntoTokens()
	{
		EngineHost.Reset();
		// The leading \r\n reaches neither output. The line's own \n is copied into used but stays
		// at the front of text, and the returned line has its leading whitespace removed.
		StringBuilder text = new StringBuilder("\r\n  \tname {\nnext");
		StringBuilder used = new StringBuilder();
		string line = TagNode.GetLine(text, used);
		Assert.Equal("name {", line);
		Assert.Equal("  \tname {\n", used.ToString());
		Assert.Equal("\nnext", text.ToString());
		List<string> tokens = new List<string>();
		// The brace becomes a token of its own.
		Assert.True(TagNode.TokenizeLine(TagNode.CleanString(line), ref tokens));
		Assert.Equal(new[] { "name", "{" }, tokens);
		StringBuilder tag = new StringBuilder("dir{");
		// The brace is cut off the builder in place, leaving only the tag name.
		Assert.True(TagNode.FindBeginBracket(tag));
		Assert.Equal("dir", tag.ToString());
		// 'e' counts as a float character, and '.' does not count as an int character.
		Assert.True(new TagNode().IsFloatChar('e') && !new TagNode().IsIntChar('.'));
	}

	[Fact]
	public void TagNodeBoundaries()
	{
		EngineHost.Reset();
		// A slash before the brace makes the result false.
		Assert.False(TagNode.FindBeginBracket(new StringBuilder("a/b{")));
		// Every character here is removed, leaving the empty string.
		Assert.Equal("", TagNode.CleanString(" \r\n\x00FF"));
		// The empty name is accepted, but a name containing a space is not.
		Assert.True(TagNode.IsValidTagName(""));
		Assert.False(TagNode.IsValidTagName("a b"));
		List<string> tokens = new List<string>();
		Assert.False(TagNode.TokenizeLine("", ref tokens));
		// A line of spaces tokenizes to no tokens and returns true, unlike the empty line above,
		// which returns false.
		Assert.True(TagNode.TokenizeLine("  ", ref tokens));
		Assert.Empty(tokens);
	}

	[Fact]
	public void StatFuncKeepsResultsInOrder()
	{
		EngineHost.Reset();
		StatFunc<string> stat = new StatFunc<string>();
		StatResult<string> a = new StatResult<string>(), b = new StatResult<string>();
		a.Set("a");
		b.Set("b", 2f, 3f, 1f, 4f, 5, 6);
		stat.AddResult(a);
		stat.AddResult(b);
		Assert.Equal(2, stat.GetResultCount());
		Assert.Same(b, stat.GetResult(1));
		// Index 2 is one past the two stored results, so it throws rather than returning null.
		Assert.Throws<ArgumentOutOfRangeException>(() => stat.GetResult(2));
		stat.Clear();
		Assert.Equal(0, stat.GetResultCount());
	}

	[Fact]
	public void EntityStatAddsMinusesAndClamps()
	{
		EngineHost.Reset();
		EntityStat stat = new EntityStat();
		// The arguments are min 0, max 80 and current 70. Adding 20 passes the max, subtracting
		// 100 passes the min, and Reset(0.5) gives 0.5 × 80 = 40.
		stat.Init(0f, 80f, 70f);
		stat.Add(20f);
		Assert.True(stat.IsReachMax());
		stat.Minus(100f);
		Assert.True(stat.IsReachMin());
		stat.Reset(0.5f);
		Assert.Equal(40f, stat.m_fCurrValue);
		// Adding two stats adds each field: max 80 + 80 = 160, current 40 + 40 = 80.
		EntityStat sum = stat + stat;
		Assert.Equal(160f, sum.m_fMaxValue);
		Assert.Equal(80f, sum.m_fCurrValue);
	}

	[Fact]
	public void EntityStatClampSwapsReversedBoundsAndAnEmptyRangeIsBothEnds()
	{
		EngineHost.Reset();
		EntityStat stat = new EntityStat();
		// The bounds are given reversed (10, then 5). Clamp swaps them to min 5 and max 10 and
		// pulls the current 12 down to 10.
		stat.Init(10f, 5f, 12f);
		stat.Clamp();
		Assert.Equal(5f, stat.m_fMinValue);
		Assert.Equal(10f, stat.m_fCurrValue);
		// With min and max both 3 and a current of 0, the stat counts as at max and at min, and
		// RandomValue can only give 3.
		stat.Init(3f, 3f, 0f);
		Assert.True(stat.IsReachMax() && stat.IsReachMin());
		Assert.Equal(3f, stat.RandomValue());
	}

	[Fact]
	public void LCHelperAngles()
	{
		EngineHost.Reset();
		// From (1, 1, 1) to (3, 1, 1) the direction is +x, which is 90° from forward; the check
		// uses three decimals.
		Assert.Equal(90f, LCHelper.GetAngle(Vector3.one, Vector3.one + Vector3.right * 2f, Vector3.forward), 3);
		// Worked: −90 + 360 = 270, and 370 − 360 = 10.
		Assert.Equal(270f, LCHelper.GetPositiveAngle(-90f));
		Assert.Equal(10f, LCHelper.GetNormalAngle(370f));
		// Worked: 630 − 720 = −90, 180 − 360 = −180, and −370 + 360 = −10.
		Assert.Equal(-90f, LCHelper.GetNegativeAngle(630f));
		Assert.Equal(-180f, LCHelper.GetNegativeAngle(180f));
		Assert.Equal(-10f, LCHelper.GetNegativeAngle(-370f));
	}

	[Fact]
	public void FindChildRecursiveAndIsOnline()
	{
		EngineHost.Reset();
		GameObject root = new GameObject("Root");
		GameObject child = new GameObject("Child");
		child.transform.SetParent(root.transform);
		Text deep = new GameObject("DeepLabel").AddComponent<Text>();
		deep.transform.SetParent(child.transform);
		Assert.Same(child.transform, LCHelper.FindChildRecursive<Transform>(root, "Child"));
		// DeepLabel is a grandchild and is found by the start of its name alone.
		Assert.Same(deep, LCHelper.FindChildRecursive<Text>(root, "Deep"));
		// The type must match as well: Child has no Image, so null is returned.
		Assert.Null(LCHelper.FindChildRecursive<Image>(root, "Child"));
		Assert.Null(LCHelper.FindChildRecursive<Text>(root, "Nope"));
		// Online by default; EngineHost.SetInternetReachable(false) turns it off.
		Assert.True(LCHelper.IsOnline());
		EngineHost.SetInternetReachable(false);
		Assert.False(LCHelper.IsOnline());
	}

	[Fact]
	public void LCFPSShowsTheAveragedFrameRate()
	{
		EngineHost.Reset();
		// An invariant culture makes the decimal separator in the shown text a point.
		CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
		GameObject go = new GameObject("FPS");
		// The object stays inactive until fpsText and deltaTime are set, so the component first
		// enables with them in place.
		go.SetActive(false);
		LCFPS fps = go.AddComponent<LCFPS>();
		fps.fpsText = go.AddComponent<Text>();
		fps.deltaTime = 0.0167f;
		go.SetActive(true);
		// Activation already writes the text before any frame has run.
		Assert.Equal("FF<br/>", fps.fpsText.text);
		// 1 / 0.0167 ≈ 59.88 is shown as 59, so the fraction is dropped, and 0.0167 × 1000 gives
		// 16.7 ms.
		EngineHost.Step(0.0167f);
		Assert.Equal("<b>FPS: 59</b>\n<i>(16.7ms per frame)</i>", fps.fpsText.text);
	}

	[Fact]
	public void GlowEffectPulsesScaleAndAlpha()
	{
		EngineHost.Reset();
		GameObject go = new GameObject("Glow");
		go.SetActive(false);
		GlowEffect glow = go.AddComponent<GlowEffect>();
		glow.m_image = go.AddComponent<Image>();
		go.SetActive(true);
		// The first step reaches elapsed time π/2, where sine is 1; the expected scale 1.05 and
		// alpha 0.1 match that peak.
		EngineHost.Step(Mathf.PI / 2f);
		Assert.Equal(1.05f, glow.m_image.rectTransform.localScale.x, 4);
		Assert.Equal(0.1f, glow.m_image.color.a, 4);
		// Elapsed time now reaches 3π/2, where sine is −1: scale 0.95, alpha −0.3.
		EngineHost.Step(Mathf.PI);
		Assert.Equal(0.95f, glow.m_image.rectTransform.localScale.y, 4);
		// Alpha ends at −0.3, below zero; the test expects it unclamped.
		Assert.Equal(-0.3f, glow.m_image.color.a, 4);
	}
}
