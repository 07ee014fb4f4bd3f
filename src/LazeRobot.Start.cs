/*
 * Part of LazeRobot: Start runs as a coroutine that yields every frame and does no other work.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public partial class LazeRobot : MonoBehaviour
{
    private IEnumerator Start()
    {
        while(true)
        {

        yield return null;
        }

    }

}
