using UnityEngine;

public class Respon : MonoBehaviour {

	public GameObject car;
	private Vector3 positionP;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	/// <summary>
	/// Moves the car by an offset from where it is now, so (0, 0, 0) becomes (3, 3, 4).
	/// </summary>
	public void respon() { 
		positionP = new Vector3(car.transform.position.x + 3f, car.transform.position.y + 3f, car.transform.position.z + 4f);
		car.transform.position = positionP;
	}
}
