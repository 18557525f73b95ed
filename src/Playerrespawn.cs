/*
 * Moves the player car to the closest object tagged Respawn. Start gathers those objects once, and
 * Respawn measures each one's distance from the car and copies the nearest one's local position
 * and rotation onto the car.
 */
using UnityEngine;

public class Playerrespawn : MonoBehaviour {

	public GameObject[] spawnPoints;
	private float currentMinDistance;
	private float currentDistance;
	private GameObject curentSpawnPoint;
	public GameObject playerCar;
	private Quaternion rotation;
	private Vector3 respawnPosition;

	// Use this for initialization
	void Start () {
		spawnPoints = GameObject.FindGameObjectsWithTag ("Respawn");
		// This index throws when no object carries the Respawn tag.
		curentSpawnPoint = spawnPoints[0];
	}
	
	// Update is called once per frame
	void Update () {
	}

	public void Respawn()
	{
		for (int i = 0; i < spawnPoints.Length; i++) 
		{
			// The first point seeds the running minimum, so a later point replaces it only when
			// strictly closer, and ties keep the earlier point.
			if(i == 0)
			{
				currentMinDistance = Vector3.Distance(spawnPoints[0].transform.position, playerCar.transform.position);
				curentSpawnPoint = spawnPoints[0];
			}
			else if (i > 0)
			{
				currentDistance = Vector3.Distance(spawnPoints[i].transform.position, playerCar.transform.position);
				if(currentDistance < currentMinDistance)
				{
					currentMinDistance = currentDistance;	
					curentSpawnPoint = spawnPoints[i];
				}
			}
			// The car moves only after the final point is checked, so an empty array leaves it
			// where it is.
			if(i == spawnPoints.Length - 1)
			{
				respawnPosition = new Vector3(curentSpawnPoint.transform.position.x, curentSpawnPoint.transform.position.y + 1f, curentSpawnPoint.transform.position.z);
				playerCar.transform.localPosition = curentSpawnPoint.transform.localPosition;
				playerCar.transform.localRotation = curentSpawnPoint.transform.localRotation;
				rotation = Quaternion.Euler(curentSpawnPoint.transform.localRotation.x, curentSpawnPoint.transform.localRotation.y, curentSpawnPoint.transform.localRotation.z);
			}
		}
	}
}
