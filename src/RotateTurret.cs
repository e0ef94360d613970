/*
 * Each frame, turns this object on the horizontal plane to face the player. When it is tagged
 * "Enemy" and within KickDistance, it plays a kick, enabling the kickcolenemy collider for one
 * second before another kick can start. A gravity value grows more negative while the
 * CharacterController is airborne and resets on landing. Update does nothing without a player, and
 * stops after the gravity step while BuutonFunctionHandler.CarObject is set.
 */
using UnityEngine;
using System.Collections;

public class RotateTurret : MonoBehaviour
{
    public Transform player;
    public float shootableDistance;
    public float KickDistance;
    Vector3 deltaPos;
    RaycastHit hit;
    Ray ray;

    public float chngPvt;

    public float length;
    public float gravity;
    public float vSpeed;

    public GameObject kickcolenemy;
    private Vector3 pos;
    private bool HitPlayer;
    private bool NextKick;
    public GameObject Sparks;
    private bool hitLock;

    void Start()
    {
        if (player == null)
        {
            // The lookup by the exact name "Main Player" runs only when nothing was assigned in
            // the Inspector.
            player = GameObject.Find("Main Player").transform;
        }
    }

    void Update()
    {
        if (player == null)
        {
            return;
        }
        try
        {
            if (!GetComponent<CharacterController>().isGrounded)
            {
                // Falls by 9.81 per second in the air; after 0.5 s it is about -4.9.
                gravity -= 1.0f * 9.81f * Time.deltaTime;
            }
            else
            {
                gravity = 0;
            }
        }
        catch
        {

        }




        if (BuutonFunctionHandler.CarObject != null)
        {
            return;
        }

        if (transform.tag == "Enemy")
        {

            if (Vector3.Distance(transform.position, player.transform.position) < KickDistance)
            {
                Debug.Log("I m in if yay");

                HitPlayer = true;

                // NextKick blocks repeat kicks until waitForNextKick clears it one second later.
                if (!NextKick)
                {
                    transform.LookAt(player.transform);
                    Playkick();
                }
            }
            else
            {

                HitPlayer = false;


            }


        }

              

            deltaPos = player.transform.position - transform.position;
            // Zeroing y limits the turn to yaw, so the object never tilts up or down.
            deltaPos = new Vector3(deltaPos.x, 0, deltaPos.z);
            Quaternion q = Quaternion.LookRotation(deltaPos, transform.up);
            // A factor of deltaTime*8 at 60 fps closes about 13% of the remaining angle each
            // frame.
            transform.rotation = Quaternion.Slerp(transform.rotation, q, Time.deltaTime * 8);
        
    }

    public void Playkick()
    {
        Debug.Log("in playkick");
        kickcolenemy.GetComponent<BoxCollider>().enabled = true;
        GetComponent<Animator>().Play("Kick");
        NextKick = true;
        StartCoroutine(waitForNextKick());
    }
    IEnumerator waitForNextKick()
    {
        yield return new WaitForSeconds(1);

        kickcolenemy.GetComponent<BoxCollider>().enabled = false;
        NextKick = false;
    }
    IEnumerator waitForNextKickPower()
    {
        yield return new WaitForSeconds(1);
        hitLock = false;
    }

}
