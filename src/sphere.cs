/*
 * Each frame, reads two sliders and turns them into a signed difference (hh_angle) and a sum
 * (hh_force), both published statically. It then places this body at a fixed offset from the boat
 * and tilts it by those values.
 */
using UnityEngine;
using M3D_DLL;
using UnityEngine.UI;

public class sphere : MonoBehaviour
{
    
    Rigidbody rbody;
    private Rigidbody bbody;
    public Slider slider, slider1;
    public static float hh_angle, hh_force;
    public GameObject boat;

    // Start is called before the first frame update
    void Start()
    {
        rbody = GetComponent<Rigidbody>();
        bbody = boat.GetComponent<Rigidbody>();

    }

    // Update is called once per frame
    void Update()
    {
        // Both branches compute slider1 minus slider. For example, 0.5 and 0.2 give 0.3, and
        // swapping them gives -0.3.
        if (slider1.value - slider.value >= 0)
        {
            hh_angle = Mathf.Abs(slider1.value - slider.value);
        }
        else
        {
            hh_angle = -Mathf.Abs(slider.value - slider1.value);
        }

        hh_force = slider.value+slider1.value;
            // The offset is added along world axes, so it does not turn with the boat.
            rbody.transform.position = bbody.transform.position + new Vector3(-0.5f, 3.63f, -0.523f);
            rbody.transform.rotation = bbody.transform.rotation;
            // With hh_force 1 and hh_angle 0.3, this applies Rotate(-45, 0, 207) on top of the
            // boat's rotation.
            rbody.transform.Rotate(-45*hh_force, 0f, 180 + hh_angle *90);

    }

}
