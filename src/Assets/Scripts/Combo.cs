/*
 * Floats its object slowly upward while fading its material alpha down by 0.1 every 0.2 seconds,
 * and destroys the object about 1.4 seconds after it starts.
 */
using UnityEngine;
using System.Collections;

public class Combo : MonoBehaviour
{
	void Start () 
	{
		StartCoroutine (time_outm ());
		StartCoroutine (Fadem ());
	}

	void Update () 
	{
		// Moves a fixed amount per frame, not scaled by time, so the rise speed follows the frame
		// rate.
		transform.Translate (new Vector3 (0, 0.01f, 0));
	}

	IEnumerator time_outm () 
	{
		yield return new WaitForSeconds (0.7f);	
		// The 0.7 s wait plus the 0.7 s destroy delay removes the object about 1.4 s after Start.
		Destroy (gameObject, 0.7f);
	}

	IEnumerator Fadem () 
	{
		float fm = 1;
	while(fm>=0)
		{
			Color m = renderer.material.color;
			m.a = fm;
			renderer.material.color = m;
			yield return new WaitForSeconds (0.2f);	
			fm-=0.1f;}
	}
}
