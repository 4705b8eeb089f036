/*
 * Orbits this object around target while either mouse button is held, hiding the cursor meanwhile:
 * Start seeds yaw and pitch from the current rotation, and LateUpdate adds mouse motion, clamps
 * pitch and places the object distance units behind target.
 */
using System;
using UnityEngine;

[Serializable]
public partial class MouseOrbit : MonoBehaviour
{
    public Transform target;
    public float distance;
    public float xSpeed;
    public float ySpeed;
    public int yMinLimit;
    public int yMaxLimit;
    private float x;
    private float y;

    public MouseOrbit()
    {
        distance = 10f;
        xSpeed = 250f;
        ySpeed = 120f;
        yMinLimit = -20;
        yMaxLimit = 80;
    }

    public virtual void Start()
    {
        Vector3 vector = this.transform.eulerAngles;
        x = vector.y;
        y = vector.x;

        if (this.GetComponent<Rigidbody>())
            this.GetComponent<Rigidbody>().freezeRotation = true;
    }

    public virtual void LateUpdate()
    {
        if (target && (Input.GetMouseButton(0) || Input.GetMouseButton(1)))
        {
            Vector3 mousePosition = Input.mousePosition;

            // Mouse y counts from the bottom, so Screen.height minus y is the distance from the
            // top; orbiting is skipped only inside the 250-pixel top-left square.
            if (mousePosition.x >= 250 || Screen.height - mousePosition.y >= 250) 
            {
                Cursor.visible = false;
                // With axis 1 and xSpeed 250, yaw grows by 250 * 0.02 = 5 degrees this frame.
                x = x + (Input.GetAxis("Mouse X") * xSpeed) * 0.02f;
                y = y - (Input.GetAxis("Mouse Y") * ySpeed) * 0.02f;
                y = MouseOrbit.ClampAngle(y, yMinLimit, yMaxLimit);
                Quaternion quaternion = Quaternion.Euler(y, x, 0);
                Vector3    vector     = quaternion * new Vector3(0, 0, -distance) + target.position;

                transform.rotation = quaternion;
                transform.position = vector;
            }
        }
        else
            Cursor.visible = true;
    }

    /// <summary>
    /// Shifts by 360 once if past ±360, then clamps; e.g. 370 with limits -20..80 becomes 10.
    /// </summary>
    public static float ClampAngle(float angle, float min, float max)
    {
        if (angle < -360)
            angle = angle + 360;
        if (angle >  360)
            angle = angle -360;
        return Mathf.Clamp(angle, min, max);
    }

}
