/*
 * Inherits LCOnValidate unchanged, so OnValidate returns false and m_validate remains.
 */
using UnityEngine;

public class LCSpineBoneFollower : LCOnValidate
{
}
