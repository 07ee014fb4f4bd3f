using System;
using UnityEngine;

/// <summary>
/// Unity saves Name, m_icon and IsFree inline in whatever object owns this condition, so renaming
/// them drops their stored values. ProgressFormat fills its two slots in order, so 3 and 10 give
/// "3/10".
/// </summary>
[Serializable]
public class SkinCondition
{
    // Token: 0x06000118 RID: 280 RVA: 0x00005DE744 File Offset: 0x00005DE744
    public void Reset()
    {
    }

    // Token: 0x06000119 RID: 281 RVA: 0x00005DE74C File Offset: 0x00005DE74C
    public bool ShouldUnlock()
    {
        return default(bool);
    }

    // Token: 0x0600011A RID: 282 RVA: 0x00005DE754 File Offset: 0x00005DE754
    public float GetPercentage()
    {
        return default(float);
    }

    // Token: 0x0600011B RID: 283 RVA: 0x00005DE75C File Offset: 0x00005DE75C
    public string GetProgressString()
    {
        return null;
    }

    // Token: 0x04000139 RID: 313
    public string Name;

    // Token: 0x0400013A RID: 314
    public Sprite m_icon;

    // Token: 0x0400013B RID: 315
    public bool IsFree;

    // Token: 0x0400013C RID: 316
    private const string ProgressFormat = "{0}/{1}";
}

/// <summary>
/// Each gift stores Coins, BottleID and CharacterID side by side, so one Gift can hold all three.
/// Renaming these fields loses their saved values.
/// </summary>
[Serializable]
public class Gift
{
    // Token: 0x0600011E RID: 286 RVA: 0x00910640 File Offset: 0x00910640
    public bool HasCoins()
    {
        return default(bool);
    }

    // Token: 0x0600011F RID: 287 RVA: 0x00910650 File Offset: 0x00910650
    public bool HasBottle()
    {
        return default(bool);
    }

    // Token: 0x06000120 RID: 288 RVA: 0x00910660 File Offset: 0x00910660
    public bool HasCharacter()
    {
        return default(bool);
    }

    // Token: 0x0400013D RID: 317
    public string Name;

    // Token: 0x0400013E RID: 318
    public int Coins;

    // Token: 0x0400013F RID: 319
    public int BottleID;

    // Token: 0x04000140 RID: 320
    public int CharacterID;
}
