/*
 * Drives a boat's Rigidbody each frame from the static values girl.h, girl.hh, sphere.hh_angle and
 * sphere.hh_force. It pushes the boat forward, sideways and upward, and writes the current and
 * best jump height to a UI Text. Update compares each frame with the previous one through
 * last_height and last_h. It keeps a timer that restarts whenever the lift conditions fail, and
 * turns gravity on only while the boat is above height 1.
 */
using UnityEngine;
using UnityEngine.UI;

public class boat : MonoBehaviour {

	private float anglestart = 240;
	private float angleend = 240;
	/// <summary>
	/// Start of the current unbroken lift run; lift grows with the time since it.
	/// </summary>
	private float timestart;
	private float timeend;
	private float deltatime;
	private float deltaangle;
	public float accSpeed = 200;
	public Text Jump; 
	private Rigidbody rbody;
	private int maxjump;
	private bool jump_up;
	private float last_height;
	private float last_h; 
	private bool move_left = true;
	private bool move_right = true;
	private bool big_air;
	/// <summary>
	/// Taken from girl.hh on the first frame that value is non-zero, then used as the reference
	/// girl.hh is compared against.
	/// </summary>
	private float body_angle;
	// Use this for initialization
	void Start () {
		rbody = GetComponent<Rigidbody> ();

	}

	// Update is called once per frame
	void Update () 
	{
		// last_height is set at the end of Update, so jump_up
		// means the boat rose more than 0.01 since the previous frame.
		if (transform.position.y - last_height > 0.01) 
		{
			jump_up = true;
		} 
		else 
		{
			jump_up = false;
		}



		// last_h is last frame's girl.h, so move_left means h fell this frame and
		// move_right means it rose.
		if (last_h - girl.h > 0.0f) 
		{
			move_left = true;
		} 
		else 
		{
			move_left = false;
		}

		if (girl.h - last_h > 0.0f) 
		{
			move_right = true;
		} 
		else 
		{
			move_right = false;
		}

		if (body_angle == 0.0f)
		{
			body_angle = girl.hh;
		}

		// Height becomes whole metres as y/3 - 1, truncated toward zero: y = 9.5 gives 2, y = 2
		// gives 0.
		if ((int)(rbody.transform.position.y / 3 - 1) > maxjump) 
		{
			maxjump = (int)(transform.position.y / 3 - 1);
		}

		Jump.text = "\n                               Jump: " + (int)((transform.position.y / 3) - 1) + " m           Max jump: " + maxjump + " m"; 
		
		// At or below height 1 gravity is off, so only applied forces move the boat vertically
		// there.
		if (rbody.transform.position.y > 1.0f) 
		{
			rbody.useGravity = true;
			Jump.text = "\n                               Jump: " + (int)((transform.position.y / 3) - 1) + " m           Max jump: " + maxjump + " m            pOp jUMp!"; 
		} 
		else 
		{
			rbody.useGravity = false;
		}

		if (big_air) 
		{
			Jump.text = "\n                               Jump: " + (int)((transform.position.y / 3) - 1) + " m           Max jump: " + maxjump + " m            BIG AIR!!!"; 
		}

		if (sphere.hh_angle >= 0.0f) 
		{
			if (girl.hh > body_angle)
			{
				// Forward push scales with how far girl.hh is past body_angle, divided by 30: a
				// gap of 15 gives half of |hh_angle| * accSpeed per second.
				rbody.AddForce (transform.forward * Mathf.Abs (sphere.hh_angle) * accSpeed * Time.deltaTime * ((girl.hh - body_angle) / 30));
			}
			rbody.AddForce (-transform.right * (sphere.hh_angle) * accSpeed * Time.deltaTime);

			deltatime = 0;
			// Every frame that fails the lift conditions resets timestart, so deltatime covers
			// only consecutive qualifying frames.
			if (girl.h == 0.0f || girl.hh - body_angle > 0) 
			{
				timestart = Time.time;
				timeend = Time.time;
			} 
			else 
			{
				if (girl.h < 0.0f && rbody.transform.position.y < 4 && move_left) 
				{
					if (girl.hh - body_angle < 0)
					{
						timeend = Time.time;
						deltatime = timeend - timestart;
						// Lift grows with the square of that run: after 2 s the factor (1 +
						// deltatime²) is 5.
						rbody.AddForce(transform.up * (accSpeed * Time.deltaTime * (Mathf.Abs (sphere.hh_angle * (girl.hh - body_angle)))) / 4 * (1 + Mathf.Abs (deltatime * deltatime)));
						if (Mathf.Abs (sphere.hh_force) > 1.7 && jump_up && transform.position.y > 1) 
						{
							// Extra burst of 50 * accSpeed * |hh_force| per second; big_air stays
							// set, and shown in the text, until the boat is back at height 1 or
							// below.
							rbody.AddForce (accSpeed / 4 * Time.deltaTime * transform.up * 200 * Mathf.Abs (sphere.hh_force));
							big_air = true;
						}
					}
				} 
				else 
				{
					timestart = Time.time;
					timeend = Time.time;
				}
			}
		} 
		else 
		{
			if (girl.hh < body_angle)
			{
				rbody.AddForce (transform.forward * Mathf.Abs (sphere.hh_angle) * accSpeed * Time.deltaTime * ((body_angle - girl.hh) / 30));
			}

			rbody.AddForce (-transform.right * (sphere.hh_angle) * accSpeed * Time.deltaTime);
			deltatime = 0;
			if (girl.h == 0.0f || body_angle - girl.hh > 0) 
			{
				timestart = Time.time;
				timeend = Time.time;
			} 
			else 
			{
				if (girl.h > 0.0f && rbody.transform.position.y < 4 && move_right) 
				{
					if (body_angle - girl.hh < 15) 
					{
						timeend = Time.time;
						deltatime = timeend - timestart;
						rbody.AddForce (transform.up * (accSpeed * Time.deltaTime * (Mathf.Abs (sphere.hh_angle * (girl.hh - body_angle)))) / 4 * (1 + Mathf.Abs (deltatime * deltatime)));
						if (Mathf.Abs (sphere.hh_force) > 1.7 && jump_up && transform.position.y > 1) 
						{
							rbody.AddForce (accSpeed / 4 * Time.deltaTime * transform.up * 200 * Mathf.Abs (sphere.hh_force));
							big_air = true;
						}
					}
				} 
				else 
				{
					timestart = Time.time;
					timeend = Time.time;
				}
			}
		}


		if (rbody.transform.position.y > 1.0f) 
		{
			rbody.useGravity = true;
		} 
		else 
		{
			rbody.useGravity = false;
			big_air = false;
		}

		// Saved last so next frame's jump_up and move checks compare against this frame.
		last_height = transform.position.y;
		last_h = girl.h;
	}
	
	
}
