/*
 * In edit mode, caches the WoodObject and FinalObject on this same GameObject when the component
 * is added or reset; LazyInit looks up only a reference that is still missing.
 */
using System;
using UnityEngine;

[ExecuteInEditMode]
public class LevelEntityEditor : MonoBehaviour {

    #region VARIABLE
    [NonSerialized, HideInInspector] private WoodObject m_woodObj;
    [NonSerialized, HideInInspector] private FinalObject m_finalObj;
    #endregion
   
    private void LazyInit()
    {
        if (m_woodObj == null)
        {
            m_woodObj = GetComponent<WoodObject>();
        }

        if (m_finalObj == null)
        {
            m_finalObj = GetComponent<FinalObject>();
        }
    }

    private void Reset()
    {
        LazyInit();
    }
}
