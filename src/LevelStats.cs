using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// LevelGroup is not marked Serializable, so Unity would neither save nor show a field of this
/// type.
/// </summary>
public class LevelStats : MonoBehaviour
{
    // Token: 0x02000162 RID: 354
    public class LevelGroup
    {
        // Token: 0x06000B83 RID: 2947 RVA: 0x005AD364 File Offset: 0x005AD364
        public void Random()
        {
        }

        // Token: 0x04000807 RID: 2055
        public List<LevelEntity> List;
    }

    public LevelEntity[] m_levels;

    public UIStat[] m_statNodes;
}
