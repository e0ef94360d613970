/*
 * Drives a second enemy that runs the same chase to the female's first child. On reaching her it
 * only sets its own static Snatched and heads for "finaldest". Three seconds later, snatchWait
 * sets enableRT, which lets the player-distance checks run. When the player is within 6 units it
 * targets the player with RotateTurret on. When the player is farther away it copies the main
 * gangster's current target, so it follows wherever SnatchAndRun is going.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.AI;

public class SnatchAndRun2 : MonoBehaviour
{
    NavMeshAgent agent;
    Vector3 destination;
    Transform target;
    public GameObject player;
    public GameObject Maingangster;
    public static bool Snatched = false;
    /// <summary>
    /// Stays false until snatchWait finishes, which holds off the player checks for 3 seconds after
    /// the snatch.
    /// </summary>
    private bool enableRT;


    void Awake()
    {


    }

    void Start()
    {
        // Statics outlive a scene, so each start clears the flag that a snatch of the last run left.
        Snatched = false;
        target = GameObject.Find("female").transform.GetChild(0);

        agent = GetComponent<NavMeshAgent>();
        destination = agent.destination;
    }
    void Update()
    {
        if (Vector3.Distance(destination, target.position) > 3f && !GetComponent<EnemyHealthController>().isHealthZero)
        {
            destination = target.position;
            agent.destination = destination;

        }
        else if (Vector3.Distance(transform.position, target.position) < 5f && Snatched == false)
        {
               
            Snatched = true;
            target = GameObject.Find("finaldest").transform;

            StartCoroutine(snatchWait());

        }
        if (Vector3.Distance(transform.position, player.transform.position) < 6f && Snatched == true && enableRT == true)
        {
           
            target = player.transform;
            GetComponent<RotateTurret>().enabled = true;
        }
        else if (Vector3.Distance(transform.position, player.transform.position) > 6f && Snatched == true && enableRT == true)
        {
            // Maingangster must carry a SnatchAndRun component. Its target can be the player when
            // the player is close to the main gangster.
            target = Maingangster.GetComponent<SnatchAndRun>().GetchangeTarget();
            GetComponent<RotateTurret>().enabled = false;
        }
    }

    IEnumerator snatchWait()
    {

        yield return new WaitForSeconds(3f);
        enableRT = true;

    }
}
