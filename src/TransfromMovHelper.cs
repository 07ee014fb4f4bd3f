using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;
using UnityEngine;
using MovHelper;

public partial class TransfromMovHelper : MonoBehaviour
{
    private IEnumerator Start()
    {

        while(true)
        {

        // Each pass resumes after Update on the next frame, before LateUpdate.
        yield return null;
        }

    }

}
