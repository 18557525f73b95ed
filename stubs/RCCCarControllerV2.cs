// A plain stand-in of the vehicle controller asset, not the asset: it holds the steering settings that a
// level applies, and does not drive.
using UnityEngine;

public class RCCCarControllerV2 : MonoBehaviour {

	public bool useAccelerometerForSteer;
	public bool steeringWheelControl;
}
