/*
 * Knocks a door loose when something tagged "PlayerKick" hits it. The door's box collider is
 * switched off, its rigidbody is made non-kinematic and it is pushed by an impulse of
 * directionOfForce times pushForce. A door not tagged "Main Door" also adds to the shared
 * GlobalGameHandler.breakCount and starts its civilian running. The second such break starts an
 * eight-second wait that raises LevelSuccessFlag.
 */
using UnityEngine;
using System.Collections;

public class BreakDoor : MonoBehaviour {

    public float pushForce;
    public Vector3 directionOfForce;
    public GameObject civillian;
    /// <summary>
    /// Set by the first kick, so later contacts with this door do nothing.
    /// </summary>
    private bool isCollide;
    public GameObject arrow;

    /// <summary>
    /// After 8 seconds this flags success and zeroes breakCount, so a new count starts from 0.
    /// </summary>
    IEnumerator levelSuccessWait()
    {
        yield return new WaitForSeconds(8);
        GlobalGameHandler.LevelSuccessFlag = true;
        GlobalGameHandler.breakCount = 0;
    }


    void OnCollisionEnter(Collision col)
    {
      if(col.gameObject.tag == "PlayerKick" && !isCollide)
      {
                try
                {
                    arrow.SetActive(false);
                }
                catch{
                    Debug.Log("Arrow missing");
                }
                isCollide = true;
           this.gameObject.GetComponent<BoxCollider>().enabled = false;
           // Kinematic bodies ignore AddForce, so this has to come before the impulse.
           GetComponent<Rigidbody>().isKinematic = false;
           GetComponent<Rigidbody>().AddForce(directionOfForce*pushForce, ForceMode.Impulse);

            try
            {
                // Only doors not tagged "Main Door" count. breakCount rises and is checked before the
                // civilian is touched, so a door with no civilian still counts toward two.
                if(gameObject.tag != "Main Door" )
                {
                    Debug.Log("GlobalGameHandler.breakCount " + GlobalGameHandler.breakCount);
                    GlobalGameHandler.breakCount++;
                     if(GlobalGameHandler.breakCount == 2){
                        StartCoroutine(levelSuccessWait());
                    }
                    civillian.GetComponent<CivilianRunToDestination>().enabled = true;
                    civillian.GetComponent<Animator>().Play("Run");
                }
            }
            catch
            {
                Debug.Log("No Civillian");
            }

        }
    }
}
