/*
 * Part of TransfromMovHelper: two Inspector-assignable transforms and a Start coroutine that
 * yields every frame without reading either of them.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;
using UnityEngine;
using MovHelper;

public partial class TransfromMovHelper : MonoBehaviour
{
    public Transform m_destination;
    public Transform m_target;

    private IEnumerator Start()
    {

        while(true)
        {

        yield return null;
        }

    }

}
