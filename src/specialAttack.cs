/*
 * A projectile that flies forward and is destroyed after five seconds or on its first collision.
 * An Enemy it hits loses 10 health and plays a head-hit animation.
 */
using UnityEngine;

public class specialAttack : MonoBehaviour {
    public float speed;
	// Use this for initialization
	void Start () {
        Destroy(this.gameObject, 5);
	}
	
	// Update is called once per frame
	void Update () {
        // Moves speed units per frame, with no deltaTime scaling.
        this.gameObject.transform.Translate(Vector3.forward*speed);
	}
    void OnCollisionEnter(Collision col)
    {
		if (col.collider.CompareTag("Enemy")) 
		{
			col.gameObject.GetComponent<EnemyHealthController> ().healthValue -= 10;
			col.gameObject.GetComponent<Animator>().Play("big_hit_to_head");
		}
			// Runs for every collision, whether or not the object hit is an Enemy.
			Destroy (this.gameObject);




	}
}
