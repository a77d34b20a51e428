/*
 * Unity component that caches its own Rigidbody once, at startup.
 */
using UnityEngine;
using System.Timers;

public class rshoulder : MonoBehaviour 
{	
	Rigidbody rbody;
	Rigidbody bbody;
	public GameObject boat;

	private void Start()
	{
		// Null when this object has no Rigidbody.
		rbody = GetComponent<Rigidbody>();
	}

	void Update()
	{
	}
}
