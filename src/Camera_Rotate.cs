using UnityEngine;

public class Camera_Rotate : MonoBehaviour {

	public GameObject target;
	private Vector3 point;
	private float speedMod = 4.0f;

	//Use this for initialization
	void Start(){

		point = target.transform.position; 
		transform.LookAt (point);
	}
	
	//Update is called once per frame
	void Update () {

		// Turns 5.5 * 4 = 22 degrees per second around the pivot captured once in Start.
		transform.RotateAround(point,new Vector3(0.0f,0.5f,0.0f), 5.5f * Time.deltaTime*speedMod);		

	}
}
