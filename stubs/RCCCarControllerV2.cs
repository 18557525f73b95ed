// A plain stand-in of the vehicle controller asset, not the asset: it holds the steering settings that a
// level applies and, once enabled, says which input it steers by; it does not drive.
using UnityEngine;

public class RCCCarControllerV2 : MonoBehaviour {

	public bool useAccelerometerForSteer;
	public bool steeringWheelControl;

	void Start () {
		Debug.Log ("vehicle controller steers by " + (useAccelerometerForSteer ? "tilt" : steeringWheelControl ? "steering wheel" : "buttons"));
	}
}
