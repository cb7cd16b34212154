/*
 * Hides its own mesh. On the player's first entry it spawns enemyPrefab at its position with no
 * rotation, then destroys itself.
 */
using UnityEngine;

public class SpawnerScript : MonoBehaviour {

	public GameObject enemyPrefab;
	
	public void Start () {
		gameObject.GetComponent<MeshRenderer>().enabled = false;
	}
	
	public void OnTriggerEnter (Collider other) {
		if ((other.tag == "Player") && enemyPrefab){
			Instantiate (enemyPrefab, gameObject.transform.position, Quaternion.identity);
			Destroy(gameObject);
		}
	}
}
