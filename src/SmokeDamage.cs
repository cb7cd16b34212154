/*
 * Damages the tagged player every timeDamage seconds while it stays inside this trigger.
 */
using UnityEngine;

public class SmokeDamage : MonoBehaviour {

	public int damage = 10;
	public float timeDamage = 0.2f;
	
	private GameObject player;
	private bool smokeDamage;
	private float t;
	
	void Start () {
		player = GameObject.FindGameObjectWithTag("Player");
	}
	
	void OnTriggerStay (Collider other) {
		if (other.gameObject.tag == "Player"){
			smokeDamage = true;
		}
    }
	
	void OnTriggerExit (Collider other) {
		if (other.gameObject.tag == "Player"){
			smokeDamage = false;
		}
    }
	
	void Update () {
		if (smokeDamage){
			// The damaging frame adds no deltaTime, and t is kept on exit, so progress carries
			// over to the next visit.
			if (t >= timeDamage){
				player.GetComponent<PlayerHealth>().ApplyDamage(damage);
				t = 0f;
			}
			else{
				t += Time.deltaTime;
			}
		}
    }
}
