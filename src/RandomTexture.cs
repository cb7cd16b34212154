/*
 * Assigns a material drawn at random from m each time the object is enabled.
 */
using UnityEngine;
using System.Collections.Generic;

public class RandomTexture : MonoBehaviour {
	
	public List<Material> m;
	
	void OnEnable () {
		gameObject.GetComponent<Renderer>().material = m[Random.Range(0, m.Count)];
	}
}
