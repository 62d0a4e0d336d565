// A plain stand-in for the camera follower asset: only the target that the scripts set, no camera motion.
using UnityEngine;

public class SmoothFollow : MonoBehaviour
{
	public Transform target;
}
