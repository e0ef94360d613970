/*
 * Drives an enemy that chases the female's first child on the NavMesh and grabs her purse once
 * close. Each frame it either resets the agent's path or, once near enough, snatches. The snatch
 * sets a static flag, moves the purse onto the enemy's shoulder and switches the run target to the
 * "finaldest" object. After that, the player's distance decides whether the enemy faces the player
 * with RotateTurret on or keeps running to "finaldest". SnatchAndRun2 reads the current target
 * through GetchangeTarget.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.AI;

public class SnatchAndRun : MonoBehaviour
{
    NavMeshAgent agent;
    Vector3 destination;
    Transform target;
    public GameObject purse;
    public GameObject enemyShoulder;
    /// <summary>
    /// Static, so every SnatchAndRun shares one value, and it stays set across scene loads.
    /// </summary>
    public static bool Snatched = false;
    public GameObject player;
    GameObject gangster2;


    void Awake()
    {
        

    }

    void Start()
    {
        if (GlobalGameHandler.LevelNo == 1)
        {
            gangster2 = GameObject.Find("gangster");
        }
        target = GameObject.Find("female").transform.GetChild(0);

        agent = GetComponent<NavMeshAgent>();
        destination = agent.destination;
    }
    void Update()
    {
        // Repaths only when the target has drifted more than 3 units from the last destination, so
        // the agent is not reset every frame. A dead enemy stops repathing.
        if (Vector3.Distance(destination, target.position) > 3f && !GetComponent<EnemyHealthController>().isHealthZero)
        {
            destination = target.position;
            agent.destination = destination;

        }
        else if (Vector3.Distance(transform.position, target.position) < 5f && Snatched==false)
        {
            // This branch runs only in frames with no repath, and only while the enemy is within 5
            // units of the target.
            Snatched = true;
            GetComponent<Animator>().Play("snatch");
            target = GameObject.Find("finaldest").transform;
            purse.transform.parent = enemyShoulder.transform;
            purse.transform.localPosition = new Vector3(0, 0.162f, 0);
            purse.transform.localRotation = Quaternion.Euler(0, 0, 180);

            StartCoroutine(snatchWait());
            
        }
        // At a distance of exactly 6 neither branch runs, so the last target and turret state stay
        // as they are.
        if(Vector3.Distance(transform.position, player.transform.position) < 6f && Snatched == true)
        {
            target = player.transform;
            GetComponent<RotateTurret>().enabled = true;
        }
        else if (Vector3.Distance(transform.position, player.transform.position) > 6f && Snatched == true)
        {
            target = GameObject.Find("finaldest").transform;
            GetComponent<RotateTurret>().enabled = false;
        }
    }

    /// <summary>
    /// Returns either "finaldest" or the player, depending on the last distance check.
    /// </summary>
    public Transform GetchangeTarget() { 
    return target; }

    IEnumerator snatchWait()
    {
      
        yield return new WaitForSeconds(5f);
        
    }
}
