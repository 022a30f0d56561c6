/*
 * Moves its object in a straight line at a random velocity and keeps it inside x -8..8, y
 * -4.5..4.5. When it passes an edge, it picks a new velocity aimed back inward.
 */
using UnityEngine;

public class Enemy_sphere : MonoBehaviour
{

	public float ex1;
	public float ey1;
	Vector3 newPosition;
	/// <summary>
	/// Shared speed multiplier for all spheres. It is read in Start and at each bounce, so a change
	/// affects new picks only.
	/// </summary>
	public static float glspeed = 1;

	void Start () 
	{
		ex1 = Random.Range(-0.1f*glspeed, 0.1f*glspeed);
		ey1 = Random.Range(-0.1f*glspeed, 0.1f*glspeed);
	}

	void Update () 
	{
		
		// Each check only resets that axis's velocity. The sign points back inward, with a size
		// from 0.01 to 0.1 times glspeed.
		if(transform.position.x < -8)
		{
			ex1 = Random.Range(0.01f*glspeed, 0.1f*glspeed);
		}
		
		if(transform.position.x > 8)
		{
			ex1 = Random.Range(-0.01f*glspeed, -0.1f*glspeed);
		}

		if(transform.position.y < -4.5f)
		{
			ey1 = Random.Range(0.01f*glspeed, 0.1f*glspeed);
		}

		if(transform.position.y > 4.5f)
		{
			ey1 = Random.Range(-0.01f*glspeed, -0.1f*glspeed);
		}

		// The clamp keeps the position in bounds even if one frame's step overshot the edge.
		transform.position = new Vector3(Mathf.Clamp(transform.
		                                             position.x, -8,8),Mathf.
		                                 Clamp(transform.position.y, -4.5f,4.5f), transform.
		                                 position.z); 
		
		// Times 100 per second: ex1 = 0.05 with glspeed 1 moves 5 units per second.
		transform.Translate (new Vector3(ex1, ey1, 0)*Time.deltaTime*100);
	}
}
