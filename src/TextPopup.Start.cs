/*
 * Part of TextPopup, which Unity keeps paired with a RectTransform: Start is a coroutine that only
 * yields once per frame.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using TMPro;

[RequireComponent(typeof(RectTransform))]
public partial class TextPopup : MonoBehaviour
{
    private IEnumerator Start()
    {
        while(true)
        {

        yield return null;
        }
    }

}
