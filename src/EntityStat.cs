/*
 * Holds a float stat with a minimum, a maximum and a current value that callers set with Init and
 * then change with Add, Minus, Reset or Clamp. Add caps the value at the maximum and Minus floors
 * it at the minimum, but Init and Reset apply no bound until Clamp runs.
 */
using System;
using UnityEngine;

[Serializable]
public class EntityStat
{
	public void Init(float fMin, float fMax, float fCurr)
	{
		this.m_fMinValue = fMin;
		this.m_fMaxValue = fMax;
		this.m_fCurrValue = fCurr;
	}

	public void Reset(float fPercent = 1f)
	{
		this.m_fCurrValue = this.m_fMaxValue * fPercent;
	}

	public static EntityStat operator +(EntityStat res1, EntityStat res2)
	{
		// The sum adds only the maximum and current values, so the result's minimum stays at the
		// field default of 0.
		return new EntityStat
		{
			m_fMaxValue = res1.m_fMaxValue + res2.m_fMaxValue,
			m_fCurrValue = res1.m_fCurrValue + res2.m_fCurrValue
		};
	}

	public void Clamp()
	{
		// Swapping first lets Clamp handle a reversed range: min 5 and max 2 become 2 to 5, and
		// the current value is then held inside that range.
		if (this.m_fMinValue > this.m_fMaxValue)
		{
			float fMinValue = this.m_fMinValue;
			this.m_fMinValue = this.m_fMaxValue;
			this.m_fMaxValue = fMinValue;
		}
		this.m_fCurrValue = Global.Clamp(this.m_fCurrValue, this.m_fMinValue, this.m_fMaxValue);
	}

	public void FloorValue()
	{
		this.m_fMinValue = Mathf.FloorToInt(this.m_fMinValue);
		this.m_fMaxValue = Mathf.FloorToInt(this.m_fMaxValue);
		this.m_fCurrValue = Mathf.FloorToInt(this.m_fCurrValue);
	}

	public void Add(float fValue)
	{
		this.m_fCurrValue = Mathf.Min(this.m_fMaxValue, this.m_fCurrValue + fValue);
	}

	public void Minus(float fValue)
	{
		this.m_fCurrValue = Mathf.Max(this.m_fMinValue, this.m_fCurrValue - fValue);
	}

	public bool IsReachMax()
	{
		// A range of zero width, or a reversed one, counts as reaching both the maximum and the
		// minimum.
		return this.m_fMaxValue <= this.m_fMinValue || (this.m_fCurrValue >= this.m_fMaxValue && this.m_fMaxValue > this.m_fMinValue);
	}

	public bool IsReachMin()
	{
		return this.m_fMinValue >= this.m_fMaxValue || (this.m_fCurrValue <= this.m_fMinValue && this.m_fMinValue < this.m_fMaxValue);
	}

	public float RandomValue()
	{
		// The float Range includes its upper end, so min 1 and max 3 give a value from 1 to 3.
		return UnityEngine.Random.Range(this.m_fMinValue, this.m_fMaxValue);
	}

	public float m_fMinValue;

	public float m_fMaxValue;

	public float m_fCurrValue;
}
