/*
 * Pans a camera each frame according to device tilt from the accelerometer, undoing movement on
 * any axis that leaves its limit.
 */
using UnityEngine;

public class SplashScreenScript : MonoBehaviour
{
    private Vector3 _limitBound;

    public float XAxeLimit = 0.5f;
    public float YAxeLimit = 0.5f;
    public float Speed     = 1.0f;

    public Camera Camera;

    void Start()
    {
    }

    void Update()
    {
        Vector3 dir = Vector3.zero;

        dir.y = -Input.acceleration.y;
        dir.x = Input.acceleration.x;

        // Caps the tilt vector at length 1, so the step never exceeds Speed times the frame time.
        if (dir.sqrMagnitude > 1)
            dir.Normalize();

        dir *= Time.deltaTime;

        if (Camera != null)
        {
            Vector3 oldPos = Camera.transform.position;
            Camera.transform.Translate(dir * Speed);

            // Each axis is checked against its absolute limit on its own. Example: with XAxeLimit
            // 0.5, a move that takes x to 0.52 puts back the old x, while y keeps its new value.
            if (Mathf.Abs(Camera.transform.position.x) > XAxeLimit)
                Camera.transform.position = new Vector3(oldPos.x, Camera.transform.position.y, Camera.transform.position.z);

            if (Mathf.Abs(Camera.transform.position.y) > YAxeLimit)
                Camera.transform.position = new Vector3(Camera.transform.position.x, oldPos.y, Camera.transform.position.z);
        }
    }
}
