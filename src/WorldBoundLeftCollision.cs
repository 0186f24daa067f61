/*
 * Trigger at the left world bound that removes what leaves that way: left-moving helicopters after
 * 3 s, finished obstacles with their parent, and shot bodies at once with their parent 4 s later.
 */
using UnityEngine;

public class WorldBoundLeftCollision : MonoBehaviour {

	void OnTriggerEnter(Collider col)
	{
		if (col.gameObject.tag == "EnemyHeli") {

			EnemyHeliController enemyHelyController = col.gameObject.GetComponent<EnemyHeliController>();

			// A helicopter moving right is left alone here.
			if (enemyHelyController != null && enemyHelyController.DirectionToLeft == true) {
				Destroy (col.gameObject, 3f);
			}

		} else if (col.gameObject.tag == "ObstacleFinish") {

			Debug.Log ("ObstacleFinish");
			
			Destroy(col.gameObject.transform.parent.gameObject);
			

		} else if (col.gameObject.tag == "FireBody" || col.gameObject.tag == "EnemyFire") {

			//выстрел пули
			GameObject fire = col.transform.parent.gameObject;
			
			Destroy(col.gameObject);
			
			//после разрыва пройдет время и пуля будет уничтожена
			if (fire != null) {
				Destroy (fire, 4f);
			}

		}
	}
}
