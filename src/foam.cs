/*
 * Keeps a foam particle system in step with the boat: each frame it shifts the emitter along local
 * z by sphere.hh_angle, flips its rotation by that value's sign, and plays particles only while
 * the boat is at height 1 or below.
 */
using UnityEngine;

public class foam : MonoBehaviour {
	private ParticleSystem ps;
	Rigidbody rbody;
	private Rigidbody bbody;
	public GameObject boat;
	// Use this for initialization
	void Start () {
		rbody = GetComponent<Rigidbody> ();
		ps = GetComponent<ParticleSystem> ();
		bbody = boat.GetComponent<Rigidbody> ();

	}
	
	// Update is called once per frame
	void Update () {
		// hh_angle 0.4 gives z = 0.023 - 0.6/3 = -0.177.
		ps.transform.localPosition = new Vector3 (ps.transform.localPosition.x, ps.transform.localPosition.y, 0.023f - ((1 - Mathf.Abs(sphere.hh_angle)) / 3));
		if (sphere.hh_angle >= 0.0f) 
		{
			ps.transform.localEulerAngles = new Vector3 (-4.8079f,10.0361f,243.4695f);

		} 
		else 
		{
			ps.transform.localEulerAngles = new Vector3 (-4.8079f,10.0361f,100.4695f);
		}

		if (bbody.transform.position.y > 1) 
		{
			if (ps.isPlaying) 
			{
				ps.Stop ();
				// Clear removes particles already emitted, so none linger while airborne.
				ps.Clear ();
			}

		} 
		else 
		{
			if (!ps.isPlaying)
			{
				ps.Play();
			}
		}
	}
}
