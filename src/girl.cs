/*
 * Each frame, builds a steering value h from device tilt on Android or the Horizontal axis in the
 * Windows editor, limited to the range -15 to 19. It then sets this body's rotation to the boat's
 * rotation plus offsets from h and sphere.hh_angle. The resulting local Euler angles are published
 * in static fields. Because it reads sphere.hh_angle, it shares state with the sphere component.
 */
using UnityEngine;
using M3D_DLL;
using UnityEngine.UI;



public class girl : MonoBehaviour
{
    private  Rigidbody rbody;
    private Rigidbody bbody;

    public GameObject boat;
    /// <summary>
    /// Static, so other scripts can read them. h keeps its value between frames, and hh, xx and zz
    /// are rewritten after each rotation.
    /// </summary>
    public static   float hh=0, h=0, xx, zz;
    float xstart, ystart;


    void Start()
    {
        rbody = GetComponent<Rigidbody>();
        bbody = boat.GetComponent<Rigidbody>();
        if (Application.platform == RuntimePlatform.Android)
        {
            print("Android");
            xstart = Input.acceleration.x;
            ystart = Input.acceleration.y;
        }
        else if (Application.platform == RuntimePlatform.WindowsEditor)
        {
            print("windows");
        }

    }

    // Update is called once per frame
    void Update()
    {

        if (Application.platform == RuntimePlatform.Android)
        {
            print("Android");
            print("Input.acceleration.x"+ Input.acceleration.x);
            print("Input.acceleration.y"+ Input.acceleration.y);
            print("Input.acceleration.z"+ Input.acceleration.z);
            // h accumulates over frames rather than following the current tilt. For example, a
            // steady x tilt of 0.2 adds 3 every frame until the clamp stops it.
            h = h + Input.acceleration.x * 15f;
            if (h <= -15)
            {
                h = -15;
            }
            else if (h >= 19)
            {
                h = 19;
            }
        }

        else if (Application.platform == RuntimePlatform.WindowsEditor)
        {
            print("windows");
            h = h + Input.GetAxis("Horizontal");
            if (h <=-15)
            {
                h = -15;
            }
            else if (h >= 19)
            {
                h = 19;
            }
        }



        // Copying the boat's rotation first makes the later Rotate calls relative to the boat, so
        // errors do not build up from frame to frame.
        rbody.transform.rotation = bbody.transform.rotation;
        rbody.transform.Rotate(-sphere.hh_angle * 25, -90f + h * 5, Mathf.Abs(sphere.hh_angle) * 25);
        // When hh_angle is 0, the two yaw turns add up to -90 + 4h. For h = 10 that is -50
        // degrees.
        rbody.transform.Rotate(0, -h, 0);
        // Unity reports these Euler angles in the 0 to 360 range, so a negative turn appears as,
        // for example, 310.
        hh = rbody.transform.localRotation.eulerAngles.y;
        xx = rbody.transform.localRotation.eulerAngles.x;
        zz = rbody.transform.localRotation.eulerAngles.z;


    }

}
