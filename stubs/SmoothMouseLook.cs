// Stand-in for the FPS kit's SmoothMouseLook (mouse look), switched on and off by its callers here.
using UnityEngine;

public class SmoothMouseLook : MonoBehaviour {
}
