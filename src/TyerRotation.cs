/*
 * Spins every transform in tyers about one local axis each frame. The axis comes from the first
 * flag that is set, checked in the order x, y, z. If no flag is set, nothing turns.
 */
using UnityEngine;

public class TyerRotation : MonoBehaviour {
	
    public Transform[] tyers;
    public bool xRotation;
    public bool yRotation;
    public bool zRotation;
    /// <summary>
    /// Degrees per second: the step is speed times deltaTime, so 10 at 60 fps gives about 0.167
    /// degrees per frame.
    /// </summary>
    public float speed = 10;

    // Use this for initialization
    void Start () {

        
	
	}
	
	// Update is called once per frame
	void Update () {

        // The flags are exclusive in effect, since else-if means x wins over y and y wins over z.
        if (xRotation)

        {
            foreach (var tyer in tyers)

            {
                tyer.Rotate(speed * Time.deltaTime, 0, 0);
            }
        }
        else if (yRotation)
        {
            foreach (var tyer in tyers)

            {
                tyer.Rotate(0, speed * Time.deltaTime, 0);
            }
        }

        else if (zRotation)
        {
            foreach (var tyer in tyers)

            {
                tyer.Rotate(0,0, speed * Time.deltaTime);
            }
        }



    }
}
