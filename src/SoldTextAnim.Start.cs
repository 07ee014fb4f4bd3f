/*
 * Part of SoldTextAnim: Start loops as a coroutine, yielding every frame and doing nothing else.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using TMPro;

public partial class SoldTextAnim : MonoBehaviour
{
    private IEnumerator Start()
    {
        while(true)
        {

        yield return null;
        }
    }

}
