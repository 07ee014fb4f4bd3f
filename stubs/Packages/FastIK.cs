// Stand-in of the FastIK package (DitzelGames.FastIK): the game only holds a reference to the solver.
using UnityEngine;

namespace DitzelGames.FastIK
{
    public class FastIKFabric : MonoBehaviour
    {
    }
}
