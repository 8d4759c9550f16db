// Stand-in for the FPS kit's HorizontalBob (view bob), switched on and off by its callers here.
using UnityEngine;

public class HorizontalBob : MonoBehaviour {
}
