using UnityEngine;

public class WorldBoundRightCollision : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnTriggerEnter(Collider col)
	{

		if (col.gameObject.tag == "EnemyHeli") {

			EnemyHeliController enemyHelyController = col.gameObject.GetComponent<EnemyHeliController>();

			// This mirrors the left bound, so only right-flying helicopters are removed.
			if (enemyHelyController != null && enemyHelyController.DirectionToLeft == false) {
				Destroy (col.gameObject, 3f);
			}

		} else if (col.gameObject.tag == "FireBody") {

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
