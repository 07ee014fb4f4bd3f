using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using TMPro;

public class LevelManager : MonoBehaviour
{

    private IEnumerator Start()
    {
        while(true)
        {

        // This waits one frame per pass, and Time.timeScale does not affect it, so pausing does
        // not stop the loop.
        yield return null;
        }
    }

}
