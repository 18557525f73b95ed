using UnityEngine;

public class HoMoveStart : MonoBehaviour {

	public GameObject car1;
	public GameObject car2;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	}

	/// <summary>
	/// The entering object's tag decides which car has its hoMove component enabled.
	/// </summary>
	void OnTriggerEnter(Collider col){

		if (col.gameObject.tag == "opponent1") {	
			car1.GetComponent<hoMove> ().enabled = true;		

		} else if (col.gameObject.tag == "opponent2") {

			car2.GetComponent<hoMove> ().enabled = true;		

		}

	}


}
