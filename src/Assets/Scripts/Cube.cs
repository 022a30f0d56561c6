using UnityEngine;
using System.Collections;

public class Cube : MonoBehaviour
{
	public Color color;

	void Start () 
	{
		StartCoroutine (time_out ());
		StartCoroutine (Fade ());
	}

	void Update () 
	{
		transform.Translate (new Vector3 (0, 0.01f, 0));
	}

	IEnumerator time_out () 
	{
		yield return new WaitForSeconds (0.7f);	
		Destroy (gameObject, 0.7f);
	}

	IEnumerator Fade () 
	{
		float f = 1;
		while(f>=0)
		{
		// Copies the colour, changes alpha and writes it back, because the material colour is
		// returned as a value.
		Color c = renderer.material.color;
		c.a = f;
		renderer.material.color = c;
		yield return new WaitForSeconds (0.1f);	
		f-=0.1f;
		}
	}
}
