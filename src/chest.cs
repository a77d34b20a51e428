using UnityEngine;

public class chest : MonoBehaviour {
	private Rigidbody rbody;
	public GameObject girl_sphere;
	private Rigidbody gbody;
	// Use this for initialization
	void Start () {
		rbody = GetComponent<Rigidbody> ();
		gbody = girl_sphere.GetComponent<Rigidbody> ();
	}
	
	// Update is called once per frame
	void Update () {
		rbody.transform.rotation = gbody.transform.rotation;
		// Yaw is 90 - 2h degrees on top of the sphere's rotation: h = 10 gives 70.
		rbody.transform.Rotate (0, 90 - 2*girl.h, 0);
	}
}
