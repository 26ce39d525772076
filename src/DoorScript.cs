/*
 * Swings a door about its local Y axis: each toggle plays the attached sound and switches which
 * yaw the per-frame easing aims for.
 */
using UnityEngine;

public class DoorScript : MonoBehaviour {

    public bool open;
    public float doorCloseAngle;
    public float doorOpenAngle = 90.0f;
    public float smooth = 2.0f;

    void Start () {
    
    }
    
    public void ChangeDoorState () {
        open = !open;
        // Requires an AudioSource on the same GameObject.
        this.GetComponent<AudioSource>().Play();
    }
    
    void Update () {
        if (open) {
            // With smooth 2 at 60 fps, t is about 0.033, so each frame covers roughly 3% of the
            // remaining gap.
            var target = Quaternion.Euler (0, doorOpenAngle, 0);
            // Dampen towards the target rotation
            transform.localRotation = Quaternion.Slerp(transform.localRotation, target, smooth * Time.deltaTime);
        }
        else {
            var target = Quaternion.Euler (0, doorCloseAngle, 0);
            // Dampen towards the target rotation
            transform.localRotation = Quaternion.Slerp(transform.localRotation, target, smooth * Time.deltaTime);
        }
    }
}
