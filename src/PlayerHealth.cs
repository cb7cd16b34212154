using UnityEngine;

public class PlayerHealth : MonoBehaviour {

	public int health = 100;

	/// <summary>
	/// Health at zero or below opens the game-over panel.
	/// </summary>
	public void ApplyDamage (int damage) {
		health -= damage;
		if (health <= 0)
			FindObjectOfType<GameMenu>().ShowGameOver();
	}
}
