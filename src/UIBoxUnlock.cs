/*
 * A UIPage subclass whose Start coroutine yields every frame and does nothing else.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using TMPro;
using UnityEngine.UI;

public class UIBoxUnlock : UIPage
{
    private IEnumerator Start()
    {
        while(true)
        {

        yield return null;
        }
    }
}
