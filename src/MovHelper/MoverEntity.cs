/*
 * Enums choosing a movement function kind and an in, out or in-out direction.
 */
using UnityEngine;

namespace MovHelper
{
    public enum FuncType
    {
        Easing,
        Count,
    }
    public enum MovType
    {
        In,
        Out,
        InOut,
        Invalid
    }

}
