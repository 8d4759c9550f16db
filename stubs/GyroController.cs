// Stand-in for the GyroController (device gyro look), switched on and off by its callers here.
using UnityEngine;

public class GyroController : MonoBehaviour {
}
