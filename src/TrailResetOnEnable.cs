/*
 * Start runs as a per-frame coroutine that yields and does no other work.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class TrailResetOnEnable : MonoBehaviour
{
    private IEnumerator Start()
    {
        while(true)
        {

        yield return null;
        }

    }
}
