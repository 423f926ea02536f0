using UnityEngine;

/// <summary>
/// On the hero's AttackCollider child, which the attack switches on. An enemy it reaches is
/// handed to Fredcontroler through kaboom and e1 to e4, which Fredcontroler.Update turns into
/// the kill count, the food and the hit effect.
/// </summary>
public class attackCollider : MonoBehaviour {

	public static bool e1, e2, e3, e4;

	void OnTriggerEnter2D(Collider2D other){
		if (other.tag == "Enemy1" || other.tag == "Enemy2" || other.tag == "Enemy3" || other.tag == "Enemy4") {
			Fredcontroler.kaboom = true;
			e1 = e1 || other.tag == "Enemy1";
			e2 = e2 || other.tag == "Enemy2";
			e3 = e3 || other.tag == "Enemy3";
			e4 = e4 || other.tag == "Enemy4";
		}
	}
}
