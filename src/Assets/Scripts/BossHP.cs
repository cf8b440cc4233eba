/*
 * Counts EnemyProj trigger hits against the boss; from the starting HP of 5, five hits destroy its
 * grandparent after two seconds and move the exit.
 */
using UnityEngine;

public class BossHP : MonoBehaviour
{

		private int	HP = 5;
		public Transform bosscollision;
		void Update ()
		{
				Debug.Log (HP);
				GameObject player = GameObject.FindWithTag ("Player");
				// While no Player-tagged object exists, HP is set to 10 every frame.
				if (player == null) {
						HP = 10;
				}
		}

		public GameObject exit;
			
		void OnTriggerEnter2D (Collider2D Other)
		{
				if (Other.gameObject.tag == "EnemyProj") {
						HP = HP - 1;
						Instantiate (bosscollision, transform.position, transform.rotation);
						Destroy (Other.gameObject);
						if (HP < 1) {
								Destroy (transform.parent.parent.gameObject, 2f);
								exit.transform.position = new Vector3 (0f, 2f, -6.7f);
						}
				}


		
		}
}
