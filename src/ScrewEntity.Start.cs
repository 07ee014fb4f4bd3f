/*
 * Part of ScrewEntity: Start is a coroutine that yields each frame with no other work.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public partial class ScrewEntity : MonoBehaviour
{
    private IEnumerator Start()
    {
        while(true)
        {

        yield return null;
        }
    }
}
