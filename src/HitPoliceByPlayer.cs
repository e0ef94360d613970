/*
 * Takes health from this enemy's EnemyHealthController when it is kicked or stabbed. A kick plays
 * a hit animation and freezes the rigidbody. It also blocks further kicks until a 2-second
 * coroutine makes the body non-kinematic again and clears hitLock.
 */
using UnityEngine;
using System.Collections;

public class HitPoliceByPlayer : MonoBehaviour {
    private bool NextKick;
    bool hitLock;

   IEnumerator waitForNextKickPower()
    {
        yield return new WaitForSeconds(2);
        
        GetComponent<Rigidbody>().isKinematic = false;
        hitLock = false;
    }
    void OnCollisionEnter(Collision hit)
    {
        // While hitLock is set, further kicks are ignored, for 2 seconds. Level 0 kicks
        // take 35 and later levels take 25.
        if(hit.transform.tag == "PlayerKick" && !hitLock) {
            if(GlobalGameHandler.LevelNo == 0)
            {
                transform.GetComponent<EnemyHealthController>().healthValue -= 35;
            }
            else
            {
                transform.GetComponent<EnemyHealthController>().healthValue -= 25;
            }
            
            GetComponent<Animator>().Play("big_hit_to_head");
            hitLock = true;
            GetComponent<Rigidbody>().isKinematic = true;
            StartCoroutine(waitForNextKickPower());
        }
        // A stab removes 100 and sets hitLock without starting the coroutine. Kicks then stay
        // blocked and the body stays kinematic, unless a kick's wait is already running.
        if(hit.transform.tag == "stab")
        {
            transform.GetComponent<EnemyHealthController>().healthValue -= 100;
            hitLock = true;
            GetComponent<Rigidbody>().isKinematic = true;
        }
    }
}
