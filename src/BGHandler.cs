/*
 * A component whose Start coroutine yields once per frame and does nothing else.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class BGHandler : MonoBehaviour
{
    private IEnumerator Start()
    {
        while(true)
        {
            yield return null;
        }
    }
}
