// Stand-in for the FPS kit's VerticalBob (view bob), switched on and off by its callers here.
using UnityEngine;

public class VerticalBob : MonoBehaviour {
}
