/*
 * Trigger on a police object that takes 10 from GlobalGameHandler.damage_player when the player
 * touches it while the parent's NavMeshAgent is enabled. At zero or below it shows bustedText and
 * disables controls. Enemies that enter lose 50 health.
 */
using UnityEngine;
using UnityEngine.AI;
using HutongGames.PlayMaker;
public class playerDetection : MonoBehaviour {
    public GameObject bustedText;
    public GameObject playerHealthBar;
    public RCCCarChange rccCarChange;
    private GameObject player;
    // Use this for initialization
    void Start () {
        player = GameObject.Find("Main Player");
      
    }

    void OnTriggerEnter(Collider col)
    {
        // && binds tighter than ||, so a collider named "Main Player" matches without the
        // CarObject check. Both paths need this object tagged "Police".
        if ((col.name == "Main Player" || col.tag == "Player" && BuutonFunctionHandler.CarObject != null) && gameObject.CompareTag("Police"))
        {
            if (this.transform.parent.gameObject.GetComponent<NavMeshAgent>().enabled == true)
            {
                GlobalGameHandler.damage_player -= 10;
            }
            if (GlobalGameHandler.damage_player <= 0)
            {
                bustedText.SetActive(true);
                playerHealthBar.SetActive(false);
                rccCarChange.DisableAllControls();
                return;
            }
            gameObject.GetComponentInParent<Rigidbody>().isKinematic = true;
        }
        else if(col.tag == "Enemy")
        {
            col.GetComponent<EnemyHealthController>().healthValue-=50;
            col.GetComponent<Animator>().Play("big_hit_to_head");
            gameObject.GetComponentInParent<Rigidbody>().isKinematic = true;
        }
        // Every path except the busted return ends here, leaving the parent rigidbody
        // non-kinematic.
        gameObject.GetComponentInParent<Rigidbody>().isKinematic = false;

    }
}
