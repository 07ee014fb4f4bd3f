/*
 * Data holders for weighted results. StatResult carries a value with a weight, time ranges and
 * test ranges. StatFunc keeps a list of them together with a stat type and two interpolation
 * choices set through its setters.
 */
using UnityEngine;
using System.Collections.Generic;

namespace WELROFEN
{
    public class StatResult<T>
    {
        public T m_value;
        public float m_fWeight;
        public float m_fWeightEnd;
        public float m_fMinTime;
        public float m_fMaxTime;
        public int m_nMinTest;
        public int m_nMaxTest;
        public bool m_bInvalidResult;
        
        /// <summary>
        /// Every parameter but value has a default, so Set(v) gives weights of 1 and zero ranges;
        /// m_bInvalidResult is left as it was.
        /// </summary>
        public void Set(T value, float fWeight = 1, float fWeightEnd = 1, float fMinTime = 0, float fMaxTime = 0, int nMinTest = 0, int nMaxTest = 0)
        {
            m_value = value;
            m_fWeight = fWeight;
            m_fWeightEnd = fWeightEnd;
            m_fMinTime = fMinTime;
            m_fMaxTime = fMaxTime;
            m_nMinTest = nMinTest;
            m_nMaxTest = nMaxTest;
        }
    }

    public class StatFunc<T>
    {
        public enum STAT_TYPE
        {
            STAT_NORMAL = 0,
            STAT_TIME = 1,
            STAT_TEST = 2,
            STAT_COMBO = 3,
        }

        public enum STAT_FUNC
        {
            FUNC_LINEAR = 0,
            FUNC_SMOOTH = 1,
            FUNC_INV_COS = 2,
            FUNC_SIN = 3,
        }
        
        STAT_TYPE m_nType;
        STAT_FUNC m_nTimeInterpolation;
        STAT_FUNC m_nStepsInterpolation;
        List<StatResult<T>> m_results = new List<StatResult<T>>();

        List<long> m_ts = new List<long>();
        List<long> m_sc = new List<long>();

        public void SetType(STAT_TYPE type)
        {
            m_nType = type;
        }

        public void SetTimeInterpolationFunction(STAT_FUNC func)
        {
            m_nTimeInterpolation = func;
        }

        public void SetStepsInterpolationFunction(STAT_FUNC func)
        {
            m_nStepsInterpolation = func;
        }

        /// <summary>
        /// Appends without checks, so null entries and the same instance added twice are both kept.
        /// </summary>
        public void AddResult(StatResult<T> res)
        {
            m_results.Add(res);
        }

        /// <summary>
        /// Removes only the results; the type and interpolation settings stay.
        /// </summary>
        public void Clear()
        {
            m_results.Clear();
        }

        public int GetResultCount()
        {
            return m_results.Count;
        }

        public StatResult<T> GetResult(int nIndex)
        {
            // An index outside 0..count−1 throws ArgumentOutOfRangeException from the list.
            return m_results[nIndex];
        }

        StatResult<T> TestStat()
        {
            return null;
        }
    }
}
