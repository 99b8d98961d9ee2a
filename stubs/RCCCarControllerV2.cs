// Stand-in for the vehicle controller (outside code, not rebuilt): no driving here, only the speed
// that the truck's scripts read, which example/ sets with its drive command.
using UnityEngine;

public class RCCCarControllerV2 : MonoBehaviour {
	public float speed;
}
