// Does the Unity player's part: builds the scene, starts its scripts and runs its frames on typed input.
using System;
using System.Globalization;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public class Player
{
	public readonly GameObject Boat = new GameObject (), Girl = new GameObject (), Sphere = new GameObject (),
		Chest = new GameObject (), Foam = new GameObject (), Shoulder = new GameObject ();
	public readonly Slider Slider = new GameObject ().AddComponent<Slider> (), Slider1 = new GameObject ().AddComponent<Slider> ();
	public readonly Text Text = new GameObject ().AddComponent<Text> ();
	readonly MonoBehaviour[] scripts;

	public Player ()
	{
		Time.time = 0;
		Time.deltaTime = 0.02f;
		Boat.transform.position = new Vector3 (0, 1, 0);
		foreach (var o in new[] { Boat, Girl, Sphere, Chest })
			o.AddComponent<Rigidbody> ();
		Foam.AddComponent<ParticleSystem> ();
		var b = Boat.AddComponent<boat> ();
		b.Jump = Text;
		var g = Girl.AddComponent<girl> ();
		g.boat = Boat;
		var s = Sphere.AddComponent<sphere> ();
		s.slider = Slider;
		s.slider1 = Slider1;
		s.boat = Boat;
		var c = Chest.AddComponent<chest> ();
		c.girl_sphere = Sphere;
		var f = Foam.AddComponent<foam> ();
		f.boat = Boat;
		var r = Shoulder.AddComponent<rshoulder> ();
		r.boat = Boat;
		// In the order that Update is called each frame.
		scripts = new MonoBehaviour[] { s, g, b, c, f, r };
		Call ("Start");
	}

	// Unity calls the scripts' private Start and Update by name.
	void Call (string name)
	{
		foreach (var m in scripts)
			m.GetType ().GetMethod (name, BindingFlags.Instance | BindingFlags.NonPublic).Invoke (m, null);
	}

	// Physics first, then Update: gravity and velocity move the boat, and the water at y = 1 stops it falling.
	void Frame ()
	{
		Time.time += Time.deltaTime;
		var body = Boat.GetComponent<Rigidbody> ();
		if (body.useGravity)
			body.AddForce (new Vector3 (0, -9.81f, 0));
		var p = Boat.transform.position + body.velocity * Time.deltaTime;
		if (p.y < 1 && body.velocity.y < 0)
		{
			p.y = 1;
			body.velocity.y = 0;
		}
		Boat.transform.position = p;
		Call ("Update");
	}

	// Sets the sliders and the Horizontal axis, or the tilt on the phone, then runs the frames.
	public void Play (float value, float value1, float axis, int frames)
	{
		Slider.value = value;
		Slider1.value = value1;
		Input.axes["Horizontal"] = axis;
		Input.acceleration = new Vector3 (axis, 0, 0);
		for (int i = 0; i < frames; i++)
			Frame ();
	}

	// Reads lines "slider slider1 axis [frames]" and prints the state after each.
	public static void Main (string[] args)
	{
		CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
		Application.platform = args.Length > 0 && args[0] == "android" ? RuntimePlatform.Android : RuntimePlatform.WindowsEditor;
		var player = new Player ();
		string line;
		while ((line = Console.ReadLine ()) != null)
		{
			var w = line.Split (' ', StringSplitOptions.RemoveEmptyEntries);
			int frames = 1;
			if (w.Length < 3 || w.Length > 4 || !float.TryParse (w[0], out var a) || !float.TryParse (w[1], out var a1)
				|| !float.TryParse (w[2], out var axis) || w.Length == 4 && !int.TryParse (w[3], out frames))
			{
				Console.Error.WriteLine ("skipped, not \"slider slider1 axis [frames]\": " + line);
				continue;
			}
			player.Play (a, a1, axis, frames);
			var trail = player.Foam.transform;
			Console.WriteLine ($"y={player.Boat.transform.position.y:F2} h={girl.h:F2} hh={girl.hh:F1} angle={sphere.hh_angle:F2} force={sphere.hh_force:F2}"
				+ $" foam={(trail.GetComponent<ParticleSystem> ().isPlaying ? "on" : "off")} trail={trail.localPosition.z:F3} roll={trail.rotation.eulerAngles.z:F1}"
				+ $" chest={player.Chest.transform.rotation.eulerAngles.y:F1} | {player.Text.text?.Trim ()}");
		}
	}
}
