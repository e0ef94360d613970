using UnityEngine;

/// <summary>
/// Copies a rotation from each odd-indexed transform onto the even-indexed one before it, so t must
/// hold at least eight entries.
/// </summary>
public class TyerRotate : MonoBehaviour
{
    public Transform[] t;
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        

        // Only the y angle of the source is used, as an Euler x angle.
        t[0].rotation = Quaternion.Euler(t[1].rotation.eulerAngles.y, 0, 0);
        t[2].rotation = Quaternion.Euler(t[3].rotation.eulerAngles.y, 0, 0);
        t[4].rotation = Quaternion.Euler(t[5].rotation.eulerAngles.y, 0, 0);
        t[6].rotation = Quaternion.Euler(t[7].rotation.eulerAngles.y, 0, 0);
    }
}
